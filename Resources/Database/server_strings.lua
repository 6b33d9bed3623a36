-- Texts the server names by key.
return {
  guild_none = { chs = "No holder" },
}
