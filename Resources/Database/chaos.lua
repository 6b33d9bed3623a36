-- Monster groups: the monsters that spawn together (the guard of the sky city's chest is 801).
return {
  [801] = { monster = { 3001, 3002 } },
}
