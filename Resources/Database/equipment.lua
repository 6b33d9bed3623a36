-- Equipment: name, icon and quality.
return {
  [30001] = { name = "Iron Sword", Icon = 4001, quality = 2 },
  [30002] = { name = "Iron Helm", Icon = 4002, quality = 1 },
  [30003] = { name = "Ancient Relic", Icon = 4003, quality = 4 },
}
