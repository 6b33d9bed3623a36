-- Gifts (reward packages): their items, each {item id, count}.
return {
  [301] = { items = { { 101, 1 } } },
  [302] = { items = { { 101, 2 }, { 201, 1 } } },
  [303] = { items = { { 102, 1 } } },
  [304] = { items = { { 102, 2 }, { 202, 1 } } },
}
