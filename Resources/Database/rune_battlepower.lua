-- Battle power of each rune property, keyed by property id: player and pet weights and the standard value per calc type.
return {
  [1] = { propertyId = 1, desc = "Attack", minitips = "Raises attack", power = 3.0, pet_power = 2.0, standard_addition = 10.0, standard_multi = 0.5 },
  [2] = { propertyId = 2, desc = "Defense", minitips = "Raises defense", power = 2.0, pet_power = 1.0, standard_addition = 10.0, standard_multi = 0.5 },
  [3] = { propertyId = 3, desc = "Health", minitips = "Raises health", power = 1.0, pet_power = 0.5, standard_addition = 100.0, standard_multi = 0.5 },
}
