// Stand-in for UnityEngine.Behaviour (the Unity engine is not rebuilt): a component that can be
// switched off; a switched-off script gets no Update.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value)
                {
                    return;
                }

                m_enabled = value;
                var mb = this as MonoBehaviour;
                if (mb != null && gameObject.activeInHierarchy)
                {
                    if (value)
                    {
                        mb.Activate();
                    }
                    else
                    {
                        mb.Deactivate();
                    }
                }
            }
        }
    }
}
