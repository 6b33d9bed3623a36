-- Activities: cycle type (1 daily, 2 weekly), start times as {day of week, hour}, length in seconds, level condition and award list.
return {
  [11] = { name = "Daily Quiz", type = 1, cycletype = 1, cycletime = 1, lenghtime = 3600, condition = 20, awardlist = 5001, starttime = { {0, 12}, {0, 20} } },
  [12] = { name = "Weekend Boss", type = 2, cycletype = 2, cycletime = 1, lenghtime = 7200, condition = 30, awardlist = 5002, starttime = { {6, 20} } },
  [13] = { name = "Guild Grab", type = 3, cycletype = 2, cycletime = 1, lenghtime = 3600, condition = 40, awardlist = 5003, starttime = { {2, 20}, {4, 20} } },
}
