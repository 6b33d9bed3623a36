-- Battle power by level: what the wings of that level add.
return {
  [1] = { wingpower = 120 },
  [2] = { wingpower = 260 },
  [3] = { wingpower = 500 },
}
