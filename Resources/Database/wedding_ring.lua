-- Wedding ring levels: exp to the next level, extra exp, icon, ring buff and their texts.
return {
  [1] = { ring_level = 1, exp = 100, extra_exp = 10, extra_exp_explain = "Extra 10 exp", icon = 6001, ring_buff = 7001, ring_buff_explain = "Attack +100", vfx = "ring_vfx_1" },
  [2] = { ring_level = 2, exp = 200, extra_exp = 20, extra_exp_explain = "Extra 20 exp", icon = 6002, ring_buff = 7002, ring_buff_explain = "Attack +200", vfx = "ring_vfx_2" },
  [3] = { ring_level = 3, exp = 400, extra_exp = 40, extra_exp_explain = "Extra 40 exp", icon = 6003, ring_buff = 7003, ring_buff_explain = "Attack +400", vfx = "ring_vfx_3" },
}
