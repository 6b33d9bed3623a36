-- Wedding types: cost, guest limits, refund percents, length in seconds, system handouts (candy and firework ids) and user flower costs.
return {
  [1] = { name = "Simple Wedding", describe = "A small wedding", show_time = "30 min", order_cost = 520, friend_limit = 10, ordinary_limit = 20, invite_CD = 60,
          percent_if_cancel = 80, percent_if_stop_before = 50, percent_if_stop_after = 0, wedding_time = 1800,
          sys_candy_type = 1, sys_candy_numb = 10, sys_firework_type = 1, sys_flower_type = "flower_red", sys_flower_numb = 10,
          user_candy_type = 1, user_flower_type = { 10, 99 } },
  [2] = { name = "Grand Wedding", describe = "A grand wedding", show_time = "30 min", order_cost = 1314, friend_limit = 20, ordinary_limit = 50, invite_CD = 60,
          percent_if_cancel = 80, percent_if_stop_before = 50, percent_if_stop_after = 0, wedding_time = 1800,
          sys_candy_type = 2, sys_candy_numb = 20, sys_firework_type = 1, sys_flower_type = "flower_pink", sys_flower_numb = 20,
          user_candy_type = 2, user_flower_type = { 20, 199 } },
  [3] = { name = "Royal Wedding", describe = "A royal wedding", show_time = "30 min", order_cost = 5200, friend_limit = 50, ordinary_limit = 100, invite_CD = 60,
          percent_if_cancel = 80, percent_if_stop_before = 50, percent_if_stop_after = 0, wedding_time = 1800,
          sys_candy_type = 3, sys_candy_numb = 50, sys_firework_type = 2, sys_flower_type = "flower_gold", sys_flower_numb = 50,
          user_candy_type = 3, user_flower_type = { 50, 520 } },
}
