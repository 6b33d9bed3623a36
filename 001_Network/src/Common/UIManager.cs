using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    /// <summary>
    /// Opens the UI's panels from their prefabs under the UI root, finds them and closes them.
    /// </summary>
    public class UIManager : Singleton<UIManager>
    {
        Transform m_uiRoot;
        readonly List<UIScene> m_scenes = new List<UIScene>();
        /// <summary>The panels hidden by ShowAllExclude, which ShowAll shows again.</summary>
        readonly List<UIScene> m_layerHidden = new List<UIScene>();

        /// <summary>Another name for Instance.</summary>
        public static UIManager sharedInstance
        {
            get { return Instance; }
        }

        /// <summary>The camera the UI is seen through.</summary>
        public Camera camera { get; private set; }

        /// <summary>The camera of the UI's top layer (tips).</summary>
        public Camera CameraUITop
        {
            get { return camera; }
        }

        /// <summary>The camera that shows 3D models in the UI; on while a panel has it open.</summary>
        public Camera Camera3D { get; private set; }

        public override void Initialize()
        {
            if (m_uiRoot == null)
            {
                m_uiRoot = new GameObject("UIRoot").transform;
                m_uiRoot.parent = Root.root;
                camera = new GameObject("Camera").AddComponent<Camera>();
                camera.transform.parent = m_uiRoot;
                Camera3D = new GameObject("Camera3D").AddComponent<Camera>();
                Camera3D.transform.parent = m_uiRoot;
                Camera3D.enabled = false;
            }
        }

        public override void Uninitialize()
        {
            foreach (UIScene scene in m_scenes.ToArray())
            {
                CloseScene(scene, true);
            }

            if (m_uiRoot != null)
            {
                Object.Destroy(m_uiRoot.gameObject);
            }

            m_uiRoot = null;
        }

        /// <summary>
        /// Instantiates the prefab at that Resources path under the UI root, named as the prefab,
        /// and puts T on it. The flags say how the engine's UI layers and shows the panel; nothing
        /// is drawn here, so they change nothing.
        /// </summary>
        public T OpenScene<T>(string prefabPath, params bool[] displayFlags) where T : UIScene
        {
            GameObject prefab = Resources.Load<GameObject>(prefabPath);
            GameObject go = Object.Instantiate(prefab);
            go.name = prefab.name;
            go.transform.parent = m_uiRoot;
            T scene = go.GetComponent<T>() ?? go.AddComponent<T>();
            m_scenes.Add(scene);
            return scene;
        }

        /// <summary>The open (or hidden) panel of type T, or null.</summary>
        public T FindUISceneByType<T>() where T : UIScene
        {
            m_scenes.RemoveAll(s => s == null);
            foreach (UIScene scene in m_scenes)
            {
                if (scene is T)
                {
                    return (T)scene;
                }
            }

            return null;
        }

        public void OpenCamera(CameraType type)
        {
            Camera3D.enabled = true;
        }

        public void CloseCamera(CameraType type)
        {
            Camera3D.enabled = false;
        }

        /// <summary>Shows every open panel but those of the named types, which are hidden until ShowAll.</summary>
        public void ShowAllExclude(params string[] typeNames)
        {
            foreach (UIScene scene in m_scenes)
            {
                if (scene != null && System.Array.IndexOf(typeNames, scene.GetType().Name) >= 0 && scene.gameObject.activeSelf)
                {
                    scene.gameObject.SetActive(false);
                    m_layerHidden.Add(scene);
                }
            }
        }

        /// <summary>Hides every open panel but those of the named types, until ShowAll.</summary>
        public void HideAllExclude(string[] typeNames)
        {
            foreach (UIScene scene in m_scenes)
            {
                if (scene != null && System.Array.IndexOf(typeNames, scene.GetType().Name) < 0 && scene.gameObject.activeSelf)
                {
                    scene.gameObject.SetActive(false);
                    m_layerHidden.Add(scene);
                }
            }
        }

        /// <summary>Destroys every open panel but those of the named types.</summary>
        public void CloseAllSceneButTypeOf(List<string> typeNames)
        {
            foreach (UIScene scene in m_scenes.ToArray())
            {
                if (scene != null && !typeNames.Contains(scene.GetType().Name))
                {
                    CloseScene(scene, true);
                }
            }
        }

        /// <summary>Shows again the panels that ShowAllExclude hid.</summary>
        public void ShowAll()
        {
            foreach (UIScene scene in m_layerHidden)
            {
                if (scene != null)
                {
                    scene.gameObject.SetActive(true);
                }
            }

            m_layerHidden.Clear();
        }

        /// <summary>
        /// Hides the panel, or, with destroy, calls its OnPreDestroy and destroys it.
        /// </summary>
        public void CloseScene(UIScene scene, bool destroy = false)
        {
            if (!destroy)
            {
                scene.gameObject.SetActive(false);
                return;
            }
            scene.PreDestroy();
            m_scenes.Remove(scene);
            Object.Destroy(scene.gameObject);
        }
    }
}
