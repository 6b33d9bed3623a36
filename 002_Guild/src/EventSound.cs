/// <summary>
/// Plays the sound of a game event (there is no sound device here: it keeps the last event).
/// </summary>
public static class EventSound
{
    public enum TEvent
    {
        EquipImprove,
        CombatStart,
        CombatLose,
        CombatSccess,
        CombatTimeIsOver,
        // The countdown's five, four, three, two and one, in that order.
        CombatStartCountdown_5,
        CombatStartCountdown_4,
        CombatStartCountdown_3,
        CombatStartCountdown_2,
        CombatStartCountdown_1,
    }

    public static TEvent? last;

    public static void play(TEvent e, bool loop = false)
    {
        last = e;
    }
}
