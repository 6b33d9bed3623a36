-- Achievements: type, subtype, open flag (0 open), steps as reward {target, points, diamonds}, goal_kill per step and titleid per step.
return {
  [1001] = { name = "First Steps", describe = "Reach a level", show = "Reach level [0]", type = 1, subtype = 1, open = 0,
             reward = { {10, 5, 20}, {20, 10, 40} }, goal_kill = { {10}, {20} }, titleid = { 0, 7 } },
  [1002] = { name = "Monster Hunter", describe = "Defeat monsters", show = "Kill [0] monsters", type = 1, subtype = 2, open = 0,
             reward = { {-1, 8, 30} }, goal_kill = { {3001, 50} }, titleid = { 0 } },
  [1003] = { name = "Big Spender", describe = "Spend diamonds", show = "Spend diamonds", type = 2, subtype = 1, open = 0,
             reward = { {1, 15, 50} }, goal_kill = { {1} }, titleid = {} },
  [1004] = { name = "Hidden Feat", describe = "Not open yet", show = "Find the secret", type = 3, subtype = 1, open = 1,
             reward = { {1, 100, 100} }, goal_kill = { {1} }, titleid = {} },
}
