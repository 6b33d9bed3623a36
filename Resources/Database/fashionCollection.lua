-- Fashion collection bonuses per class: arrays of {propertyId, value, calcType} (calcType 1 means a rate).
return {
  [1] = {
    Paladin = { {1, 100, 0} },
    Wizard = { {1, 120, 0} },
    Assassin = { {1, 110, 0} },
    SoulReaper = { {1, 130, 0} },
    Mechanic = { {1, 90, 0} },
  },
  [2] = {
    Paladin = { {2, 50, 0}, {3, 0.25, 1} },
    Wizard = { {2, 40, 0}, {3, 0.25, 1} },
    Assassin = { {2, 45, 0}, {3, 0.25, 1} },
    SoulReaper = { {2, 55, 0}, {3, 0.25, 1} },
    Mechanic = { {2, 60, 0}, {3, 0.25, 1} },
  },
}
