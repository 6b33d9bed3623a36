-- Texts the server names by key.
return {
  guild_none = { chs = "No holder" },
  wedding_desc1 = { chs = "Defeat the monsters together." },
  wedding_desc5 = { chs = "Gather the flowers together." },
  wedding_activity_1 = { chs = "Defeat {0}: {1}/{2}" },
  wedding_activity_4 = { chs = "Done: {0}/{1}" },
  wedding_activity_5 = { chs = "Gather {0}: {1}/{2}" },
}
