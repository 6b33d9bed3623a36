/// <summary>
/// Plays the sound of a game event (there is no sound device here: it keeps the last event).
/// </summary>
public static class EventSound
{
    public enum TEvent
    {
        EquipImprove,
    }

    public static TEvent? last;

    public static void play(TEvent e)
    {
        last = e;
    }
}
