using System.Globalization;

/// <summary>
/// How the UI writes values.
/// </summary>
public static class UIData
{
    /// <summary>A property's value as shown: "+value", or "+value%" for a rate (0.25 is 25%); display, when given, is a format with {0} for it.</summary>
    public static string GetAttributrInfo(string display, float value, bool calc)
    {
        string number = calc ? (value * 100).ToString("0.##", CultureInfo.InvariantCulture) + "%" : value.ToString("0.##", CultureInfo.InvariantCulture);
        return string.IsNullOrEmpty(display) ? "+" + number : string.Format(display, number);
    }
}
