-- Fumo auction lots: map, price, bidding steps and limits, currency, and the items sold as {itemId, itemNum}.
return {
  [1] = { mapid = 2001, price = 500, bidding = 1000, addmoney = 100, ceiling = 10000, premium = 1000, currencytype = 1, auctionnumber = 3, monsterintegral = 50, airwall = 1, time = 300, itemid = { {101, 2}, {102, 1} } },
  [2] = { mapid = 2002, price = 800, bidding = 2000, addmoney = 200, ceiling = 20000, premium = 2000, currencytype = 2, auctionnumber = 1, monsterintegral = 80, airwall = 0, time = 600, itemid = { {201, 1} } },
}
