-- The localized texts, keyed by text id (Locale.TextDef).
return {
  [347677] = "Confirm",
  [471776] = "Cancel",
  [530001] = "Help a friend",
  [530002] = "Enter",
  [530003] = "Helping a friend does not use up your own entries.",
}
