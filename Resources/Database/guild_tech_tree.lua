-- Guild skills by id, each by level: icon, resource cost, description and the skills it needs.
return {
  [101] = {
    [1] = { icon = 3101, consume = 100, describe = "Attack +1%", preID = {} },
    [2] = { icon = 3101, consume = 200, describe = "Attack +2%", preID = {} },
  },
  [102] = {
    [1] = { icon = 3102, consume = 300, describe = "Defence +1%", preID = { 101 } },
  },
  [103] = {
    [1] = { icon = 3103, consume = 300, describe = "Health +1%", preID = { 101 } },
  },
}
