-- Game settings by name; setpara holds each setting's parameters.
return {
  bidding = { setpara = { 500 } },
  integral = { setpara = { 10, 20, 30, 40, 50 } },
  sixwar_bannerABC = { setpara = { { { 6030, 6031 }, { { 10, 20 }, { 30, 40 }, { 50, 60 } } } } },
  sixwar_uiaotocd = { setpara = { 8 } },
  sixwar_tocd = { setpara = { 5000 } },
  sixwar_reward_base = { setpara = { 100 } },
  sixwar_reward_item = { setpara = { { 1, 301 }, { 30, 302 } } },
  sixwar_reward_basegift = { setpara = { { 1, 303 }, { 30, 304 } } },
  battle_war_Object = { setpara = { 701, 702 } },
  rune_maxsmelt = { setpara = { 5 } },
  rune_openlv_player = { setpara = { { 0, 0, 1 }, { 1, 0, 10 }, { 2, 0, 20 }, { 3, 0, 30 }, { 4, 0, 40 }, { 5, 1, 3 } } },
  rune_openlv_mount = { setpara = { { 0, 1 }, { 1, 10 }, { 2, 20 }, { 3, 30 }, { 4, 40 } } },
  rune_regain = { setpara = { 50 } },
}
