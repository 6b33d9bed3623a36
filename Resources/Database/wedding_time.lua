-- Wedding time slots: start_time and end_time as {hour, minute}, and the wedding type of the slot.
return {
  [1] = { time_ID = 1, wedding_type = 1, start_time = { 10, 0 }, end_time = { 10, 30 } },
  [2] = { time_ID = 2, wedding_type = 2, start_time = { 14, 0 }, end_time = { 14, 30 } },
  [3] = { time_ID = 3, wedding_type = 3, start_time = { 20, 30 }, end_time = { 21, 0 } },
}
