-- Monsters: name (the world bosses whose drops are auctioned share their ids with fumo_bidding).
return {
  [1] = { Name = "Frost Giant" },
  [2] = { Name = "Ember Drake" },
}
