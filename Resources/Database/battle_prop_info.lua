-- Battle properties: how a value is shown (display, {0} for the value) and the property's name.
return {
  [1] = { display = "+{0}", desc = "Attack" },
  [2] = { display = "+{0}", desc = "Defence" },
  [3] = { display = "+{0}", desc = "Health" },
}
