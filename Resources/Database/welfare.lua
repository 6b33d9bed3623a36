-- The welfare hub's pages: type (WelfareType), param (an operator activity's exchange type), button name, the menu function (TMenuType, 0 none) and role level needed, how the button shows (0 shown, 1 with an effect, 2 grey, 3 hidden) and whether its effect is on.
return {
  [1] = { type = 1, param = 0, name = "Daily sign-in", openconditions = 0, parameter = 1, showType = 0, needVfx = 0 },
  [2] = { type = 2, param = 0, name = "Seven days", openconditions = 0, parameter = 1, showType = 1, needVfx = 1 },
  [3] = { type = 5, param = 0, name = "Month card", openconditions = 0, parameter = 1, showType = 2, needVfx = 0 },
  [4] = { type = 3, param = 0, name = "Bind a phone", openconditions = 0, parameter = 1, showType = 3, needVfx = 0 },
  [5] = { type = 13, param = 5, name = "Exchange", openconditions = 0, parameter = 1, showType = 0, needVfx = 0 },
  [6] = { type = 11, param = 0, name = "Level rewards", openconditions = 0, parameter = 40, showType = 0, needVfx = 0 },
}
