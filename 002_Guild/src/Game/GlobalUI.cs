using Common;

namespace Game
{
    /// <summary>
    /// The panels kept by group and index: each one of a kind is opened from
    /// UI/Panel/&lt;its class&gt;/&lt;its class&gt; and found again there.
    /// </summary>
    public class GlobalUI : Singleton<GlobalUI>
    {
        public enum GroupId
        {
            Default,
        }

        /// <summary>Another name for Instance.</summary>
        public static GlobalUI sharedInstance
        {
            get { return Instance; }
        }

        /// <summary>The open panel of type T, or null.</summary>
        public T TryGet<T>(GroupId group = GroupId.Default, int index = 0) where T : UIScene
        {
            return UIManager.Instance.FindUISceneByType<T>();
        }

        /// <summary>The open panel of type T, or a newly opened one.</summary>
        public T Get<T>(GroupId group = GroupId.Default, int index = 0) where T : UIScene
        {
            T panel = TryGet<T>(group, index);
            if (panel == null)
            {
                panel = UIManager.Instance.OpenScene<T>("UI/Panel/" + typeof(T).Name + "/" + typeof(T).Name);
            }

            return panel;
        }
    }
}
