-- Fashions: type (6 main hand, 7 off hand, 8 clothes), quality, description, name and icon for each career (1 to 5; an empty name: not for that career), properties {prop, value, calc (1 a rate), career (0 any)}.
return {
  [5001] = { type = 6, quality = 4, des = "Forged in the northern ice.", name = { "Frost Blade", "Frost Staff", "Frost Dagger", "Frost Scythe", "Frost Cannon" }, icon = { 6001, 6002, 6003, 6004, 6005 }, property = { { 1, 30, 0, 0 } } },
  [5002] = { type = 7, quality = 3, des = "A shield of old oak.", name = { "Oak Shield", "", "", "", "" }, icon = { 6011, 0, 0, 0, 0 }, property = { { 2, 20, 0, 1 } } },
  [5003] = { type = 8, quality = 3, des = "Worn at the spring festival.", name = { "Festival Robe", "Festival Robe", "Festival Robe", "Festival Robe", "Festival Robe" }, icon = { 6021, 6021, 6021, 6021, 6021 }, property = { { 3, 0.05, 1, 0 } } },
  [5004] = { type = 8, quality = 2, des = "Plain travelling clothes.", name = { "Traveller's Coat", "Traveller's Coat", "Traveller's Coat", "Traveller's Coat", "Traveller's Coat" }, icon = { 6031, 6031, 6031, 6031, 6031 }, property = { { 2, 10, 0, 0 } } },
}
