/// <summary>
/// Small maths for movements.
/// </summary>
public static class EasyMath
{
    /// <summary>How a movement runs from start (0) to end (1).</summary>
    public enum PreSettingAnimeCurve
    {
        Linear,
        EaseOut,
    }

    /// <summary>How far along the movement is at t (0 to 1).</summary>
    public static float Evaluate(PreSettingAnimeCurve curve, float t)
    {
        t = t < 0 ? 0 : t > 1 ? 1 : t;
        return curve == PreSettingAnimeCurve.EaseOut ? 1 - (1 - t) * (1 - t) : t;
    }
}
