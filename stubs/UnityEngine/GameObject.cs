// Stand-in for UnityEngine.GameObject (the Unity engine is not rebuilt): a node of the object
// tree with its components, its active state and Unity's lifecycle calls on them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        readonly Transform m_transform;
        bool m_activeSelf = true;
        /// <summary>False for a prefab loaded by Resources.Load: it is not in the scene, so its
        /// scripts get no calls until it is instantiated.</summary>
        internal bool m_inScene = true;

        public int layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform();
            Attach(m_transform);
        }

        public Transform transform
        {
            get { return m_transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get { return m_inScene && m_activeSelf && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            m_activeSelf = value;
            if (activeInHierarchy != was)
            {
                HierarchyActiveChanged(!was);
            }
        }

        /// <summary>Calls OnEnable (and Awake the first time) or OnDisable through the subtree.</summary>
        internal void HierarchyActiveChanged(bool active)
        {
            foreach (Component c in m_components.ToArray())
            {
                var mb = c as MonoBehaviour;
                if (mb != null)
                {
                    if (active)
                    {
                        mb.Activate();
                    }
                    else
                    {
                        mb.Deactivate();
                    }
                }
            }
            foreach (Transform child in m_transform.Children())
            {
                if (child.gameObject.m_activeSelf)
                {
                    child.gameObject.HierarchyActiveChanged(active);
                }
            }
        }

        void Attach(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (m_inScene)
            {
                c.EnterScene(activeInHierarchy);
            }

            return c;
        }

        public T GetComponent<T>() where T : class
        {
            return GetComponent(typeof(T)) as T;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (type.IsInstanceOfType(c) && !c.m_destroyed)
                {
                    return c;
                }
            }

            return null;
        }

        public T GetComponentInChildren<T>() where T : class
        {
            T[] all = GetComponentsInChildren<T>(false);
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>The components of type T on this object and below, in tree order.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
        {
            var found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive) where T : class
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }

            foreach (Component c in m_components)
            {
                if (c is T && !c.m_destroyed)
                {
                    found.Add(c as T);
                }
            }

            foreach (Transform child in m_transform.Children())
            {
                child.gameObject.Collect(found, includeInactive);
            }
        }

        /// <summary>Calls the parameterless method of that name on each script of this object.</summary>
        public void SendMessage(string methodName)
        {
            foreach (Component c in m_components.ToArray())
            {
                if (c is MonoBehaviour && !c.m_destroyed)
                {
                    ((MonoBehaviour)c).CallMessage(methodName);
                }
            }
        }

        /// <summary>Calls the method of that name that takes the value on each script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in m_components.ToArray())
            {
                if (c is MonoBehaviour && !c.m_destroyed)
                {
                    ((MonoBehaviour)c).CallMessage(methodName, value);
                }
            }
        }

        /// <summary>A copy of this subtree (components created, fields not yet copied), noted in map.</summary>
        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name) { layer = layer, m_activeSelf = m_activeSelf, m_inScene = false };
            map[this] = copy;
            map[m_transform] = copy.m_transform;
            copy.m_transform.CopyPlacement(m_transform);
            if (parent != null)
            {
                copy.m_transform.AddChild(parent);
            }

            foreach (Component c in m_components)
            {
                if (c is Transform || c.m_destroyed)
                {
                    continue;
                }

                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in m_transform.Children())
            {
                child.gameObject.CloneTree(copy.m_transform, map);
            }

            return copy;
        }

        /// <summary>
        /// Puts a new subtree into the scene: the whole subtree is in it first, as in Unity, then
        /// its scripts get Awake and OnEnable where active.
        /// </summary>
        internal void EnterScene()
        {
            MarkInScene();
            CallEnterScene();
        }

        void MarkInScene()
        {
            m_inScene = true;
            foreach (Transform child in m_transform.Children())
            {
                child.gameObject.MarkInScene();
            }
        }

        void CallEnterScene()
        {
            foreach (Component c in m_components.ToArray())
            {
                c.EnterScene(activeInHierarchy);
            }

            foreach (Transform child in m_transform.Children())
            {
                child.gameObject.CallEnterScene();
            }
        }

        internal override void DestroyNow()
        {
            if (m_destroyed)
            {
                return;
            }

            foreach (Transform child in m_transform.Children())
            {
                child.gameObject.DestroyNow();
            }

            foreach (Component c in m_components.ToArray())
            {
                c.DestroyNow();
            }

            m_transform.RemoveFromParent();
            base.DestroyNow();
        }
    }
}
