// Stand-in for UnityEngine.Component (the Unity engine is not rebuilt): a part of a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject
        {
            get { return m_gameObject; }
        }

        public Transform transform
        {
            get { return m_gameObject.transform; }
        }

        public override string name
        {
            get { return m_gameObject.name; }
            set { m_gameObject.name = value; }
        }

        /// <summary>The object's Animation (Unity 4's shortcut).</summary>
        public Animation animation
        {
            get { return GetComponent<Animation>(); }
        }

        public T GetComponent<T>() where T : class
        {
            return m_gameObject.GetComponent<T>();
        }

        public Component GetComponent(System.Type type)
        {
            return m_gameObject.GetComponent(type);
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return m_gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
        {
            return m_gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        /// <summary>Called once the component is part of a GameObject in the scene.</summary>
        internal virtual void EnterScene(bool active)
        {
        }

        internal override void DestroyNow()
        {
            if (m_destroyed)
            {
                return;
            }

            if (this is MonoBehaviour)
            {
                ((MonoBehaviour)this).Leave();
            }

            // Any component is removed, its Transform included, unlike Unity, which refuses to
            // destroy a Transform and logs an error instead.
            m_gameObject.m_components.Remove(this);
            base.DestroyNow();
        }
    }
}
