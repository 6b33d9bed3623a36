-- Skills: name, icon, description ({0}, {1}, ... take the data; "0" for none) and data, one list of values by level for each placeholder.
return {
  [3001] = { SkillName = "Fire Bite", SkillIcon = 7001, SkillInfo = "Bites for {0} fire damage.", SkillData = { { 100, 150, 200, 250, 300 } } },
  [3002] = { SkillName = "Iron Hide", SkillIcon = 7002, SkillInfo = "Takes {0}% less damage for {1} s.", SkillData = { { 10, 20, 30, 40, 50 }, { 3, 3, 4, 4, 5 } } },
  [3003] = { SkillName = "Swift", SkillIcon = 7003, SkillInfo = "0" },
  [3010] = { SkillName = "Flame Burst", SkillIcon = 7011, SkillInfo = "Burns every foe for {0}.", SkillData = { { 60, 90, 120, 150, 180 } } },
  [3011] = { SkillName = "Flame Burst", SkillIcon = 7011, SkillInfo = "Burns every foe for {0}.", SkillData = { { 80, 120, 160, 200, 240 } } },
  [3101] = { SkillName = "Spirit Guard", SkillIcon = 7101, SkillInfo = "Pets take {0}% less damage.", SkillData = { { 5 } } },
  [3102] = { SkillName = "Spirit Wrath", SkillIcon = 7102, SkillInfo = "Pets deal {0}% more damage.", SkillData = { { 8 } } },
}
