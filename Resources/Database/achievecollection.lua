-- Achievement collection entries: the achievement they belong to, texts, picture, rank and the item ids shown.
return {
  [1] = { achieveid = 1001, title = "Beginner", describe = "Reach your first level goal", pic = "ach_pic_1", drop = 5001, newflag = 1, rank = 1, items = { 101, 102, 103 } },
  [2] = { achieveid = 1002, title = "Hunter", describe = "Defeat many monsters", pic = "ach_pic_2", drop = 5002, newflag = 0, rank = 2, items = { 201, 202 } },
  [3] = { achieveid = 1003, title = "Spender", describe = "Spend diamonds", pic = "ach_pic_3", drop = 5003, newflag = 0, rank = 3, items = {} },
}
