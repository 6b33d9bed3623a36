namespace GameLogic
{
    public partial class ErrorDesc
    {
        // No texts are given for these languages, so their tables stay empty and a lookup in them
        // gives null.
        static void InitErrorCode_ENG() { }
        static void InitErrorCode_KOR() { }
        static void InitErrorCode_RUS() { }
        static void InitErrorCode_ENU() { }
        static void InitErrorCode_VIE() { }
        static void InitErrorCode_VER() { }
    }
}
