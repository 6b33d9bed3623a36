-- Maps: shown name, minimap, level to enter, and subtype (0 normal, 1 guild grab, 2 guild battle).
return {
  [1] = { show_name = "Capital", useminimap = "minimap_1", playerEnter_MinLevel = 1, subtype = 0 },
  [6030] = { show_name = "North Fort", useminimap = "minimap_6030", playerEnter_MinLevel = 30, subtype = 1 },
  [6031] = { show_name = "South Fort", useminimap = "minimap_6031", playerEnter_MinLevel = 30, subtype = 1 },
  [6032] = { show_name = "East Fort", useminimap = "minimap_6032", playerEnter_MinLevel = 40, subtype = 1 },
  [6033] = { show_name = "West Fort", useminimap = "minimap_6033", playerEnter_MinLevel = 40, subtype = 1 },
  [6034] = { show_name = "Sky Fort", useminimap = "minimap_6034", playerEnter_MinLevel = 50, subtype = 1 },
  [6035] = { show_name = "Deep Fort", useminimap = "minimap_6035", playerEnter_MinLevel = 50, subtype = 1 },
  [6101] = { show_name = "Guild Arena", useminimap = "minimap_6101", playerEnter_MinLevel = 20, subtype = 2 },
}
