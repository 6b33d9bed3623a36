/*
 * Decides whether an activity from the Activity table is open at the current game time.
 * IsOpenActivity switches on the record's cycletype. Periodic records are checked against a window
 * within the day, and Weak records against a window within the week. Every other cycle type, a
 * missing record, or a record with no matching window reads as closed. Both checks scan the
 * starttime entries and return on the first window that holds the current time.
 */
using System;
namespace Database
{
    public partial class ActivityEx
    {
        public static bool IsOpenActivity(int id)
        {
            bool actOpen = false;
            Activity actData = Activity.Get(id);
            if (actData != null)
            {
                switch (actData.cycletype)
                {
                    case (int)ActivityCycleType.None:
                        break;

                    case (int)ActivityCycleType.Periodic:
                        actOpen = IsDayActivity(actData);
                        break;

                    case (int)ActivityCycleType.Weak:
                        actOpen = IsWeakActivity(actData);
                        break;

                    case (int)ActivityCycleType.Month:
                        break;

                    case (int)ActivityCycleType.UnlimitedTime:
                        break;

                    case (int)ActivityCycleType.End:
                        break;

                }
            }
            return actOpen;
        }

        private static bool IsWeakActivity(Activity t)
        {
            DateTime curTime = GameTime.GetCurDateTime;
            for (int i = 0; t.starttime != null && i < t.starttime.GetArrayCount(); ++i)
            {
                Common.DataTable timeTab = t.starttime.GetTable(i);
                if (timeTab != null && timeTab.GetArrayCount() >= 2)
                {
                    // Entry index 0 is a DayOfWeek number and index 1 an hour, counted in seconds
                    // from Sunday 00:00, since DayOfWeek puts Sunday at 0. Example: entry {2, 20}
                    // with lenghtime 7200 gives stime 244800 and etime 252000, and Tuesday
                    // 21:30:00 gives cur 250200, so the activity is open.
                    uint stime = (uint)(86400 * timeTab.GetNumber(0) + 3600 * timeTab.GetNumber(1));
                    uint etime = stime + (uint)t.lenghtime;

                    uint cur = ((uint)curTime.DayOfWeek * 86400) + ((uint)curTime.Hour * 3600) + ((uint)curTime.Minute * 60) + ((uint)curTime.Second);

                    if (cur >= stime && cur < etime)
                    {
                        return true;
                    }

                }
            }
            return false;

        }

        private static bool IsDayActivity(Activity t)
        {
            DateTime curTime = GameTime.GetCurDateTime;
            for (int i = 0; t.starttime != null && i < t.starttime.GetArrayCount(); ++i)
            {
                Common.DataTable timeTab = t.starttime.GetTable(i);
                if (timeTab != null && timeTab.GetArrayCount() >= 2)
                {
                    // Only the hour at index 1 is read, though the entry still needs two numbers.
                    // Example: hour 20 with lenghtime 3600 spans 72000 to 75600, so 20:15:00
                    // (72900) is open and 21:00:00 (75600) is not, as the end is exclusive.
                    uint stime = (uint)(3600 * timeTab.GetNumber(1));
                    uint etime = stime + (uint)t.lenghtime;

                    uint cur = ((uint)curTime.Hour * 3600) + ((uint)curTime.Minute * 60) + ((uint)curTime.Second);

                    if (cur >= stime && cur < etime)
                    {
                        return true;
                    }

                }
            }
            return false;
        }
    }
}
