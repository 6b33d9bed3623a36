-- Mission objects of the world: name and type (a PelnoTra.CollectType: 2 cannon, 8 guild wine, 9 guild dinner).
return {
  [701] = { name = "Red Cannon", type = 2 },
  [801] = { name = "Guild Wine", type = 8 },
  [802] = { name = "Guild Dinner", type = 9 },
}
