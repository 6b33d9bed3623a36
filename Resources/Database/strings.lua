-- The localized texts, keyed by text id (Locale.TextDef).
return {
  [347677] = "Confirm",
  [471776] = "Cancel",
}
