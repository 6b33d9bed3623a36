-- Resource finding: missed activity (ac_id), level range, times, costs and rewards as type_number {type, number} pairs.
return {
  [1] = { name = "Daily Quiz", ac_id = 11, lvl_s = 1, lvl_e = 100, open_level = 20, max_times = 3, use_diamond = 10, Diamonds_find = 20, reward_exp = 1000, ext_item = 0, type_number = { {1, 5000}, {2, 100} } },
  [2] = { name = "Weekend Boss", ac_id = 12, lvl_s = 30, lvl_e = 100, open_level = 30, max_times = 1, use_diamond = 20, Diamonds_find = 40, reward_exp = 2000, ext_item = 101, type_number = { {1, 8000} } },
}
