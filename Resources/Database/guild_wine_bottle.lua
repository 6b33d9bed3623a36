-- Guild wine by player level: exp of one drink of each bottle, drinks to a bottle, seconds of a drink.
return {
  [30] = { once_drink_exp = { 50, 60, 70, 80 }, dringk_number = 3, once_time = 10 },
  [40] = { once_drink_exp = { 70, 80, 90, 100, 110 }, dringk_number = 3, once_time = 10 },
}
