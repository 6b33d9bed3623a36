using System.Globalization;

/// <summary>
/// How the UI writes values.
/// </summary>
public static class UIData
{
    /// <summary>A property's value as shown, with up to display decimals, or as a percentage for a rate (0.25 is 25%).</summary>
    public static string GetAttributrInfo(int display, float value, bool calc)
    {
        string format = display > 0 ? "0." + new string('#', display) : "0";
        return calc ? (value * 100).ToString(format, CultureInfo.InvariantCulture) + "%" : value.ToString(format, CultureInfo.InvariantCulture);
    }
}
