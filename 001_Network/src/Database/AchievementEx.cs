/*
 * Holds the three loader hooks that Achievement.ReadOne runs after copying the plain columns,
 * bound to Achievement's reward, goal_kill and titleid loaders. Each hook sits in a private static
 * delegate behind a read-only property, so a record's step and title arrays are filled while the
 * record is built.
 */
namespace Database
{
    //------------------------------------------------------------
    // ACHIEVEMENT config database class: External Ex Implemention
    //------------------------------------------------------------
    public class AchievementEx
    {
        public delegate void LoadComplexField(Achievement data, UniLuax.LuaDatabase.Query q);
        static LoadComplexField OnLoadComplexField_reward = new LoadComplexField(Achievement.LoadComplexField_reward);
        public static LoadComplexField onLoadComplexField_reward { get { return OnLoadComplexField_reward; } }

        static LoadComplexField OnLoadComplexField_goal_kill = new LoadComplexField(Achievement.LoadComplexField_goal_kill);
        public static LoadComplexField onLoadComplexField_goal_kill { get { return OnLoadComplexField_goal_kill; } }

        static LoadComplexField OnLoadComplexField_titleid = new LoadComplexField(Achievement.LoadComplexField_titleid);
        public static LoadComplexField onLoadComplexField_titleid { get { return OnLoadComplexField_titleid; } }
    }
}
