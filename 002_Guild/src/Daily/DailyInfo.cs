namespace Daily
{
    /// <summary>
    /// A daily activity in the list: its type, what tells whether it can be done now and the
    /// last answer, and from the daily table its effect flag, open condition and order.
    /// </summary>
    public class DailyInfo
    {
        public DailyType type;
        public CheckIsValid ckeckDel;
        public bool isValid;
        public bool needVfx;
        /// <summary>What opens it (PlayMethod.OPEN_CONDITION_*) and its parameter (a level or a mission).</summary>
        public int openconditions;
        public int parameter;
        public int sortId;

        public DailyInfo(DailyType type, CheckIsValid check)
        {
            this.type = type;
            ckeckDel = check;
            Database.DailyInterface row = Database.DailyInterface.Get((int)type);
            if (row != null)
            {
                needVfx = row.needVfx != 0;
                openconditions = row.openconditions;
                parameter = row.parameter;
                sortId = row.sortId;
            }
            isValid = check(type);
        }
    }
}
