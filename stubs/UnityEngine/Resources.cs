// Stand-in for UnityEngine.Resources (the Unity engine is not rebuilt): Load reads a prefab from
// the Resources folder next to the program, Resources/<path>.prefab, a text file with one line per
// GameObject below the root: its path, its component types (by class name), then key=value
// settings (a quoted value may hold spaces): active=false switches the object off, any other key
// sets the field or property of that name on the object's components (text=..., spriteName=...,
// size=x,y, ...). A loaded prefab is an asset, not in the scene; Instantiate puts a copy there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, GameObject> m_prefabs = new Dictionary<string, GameObject>();
        static readonly Regex m_token = new Regex("(\\w+)=\"([^\"]*)\"|(\\w+)=(\\S*)|(\\S+)");

        public static string Folder
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        public static Object Load(string path)
        {
            GameObject prefab;
            if (m_prefabs.TryGetValue(path, out prefab))
            {
                return prefab;
            }

            // Only .prefab files are read, so a path naming any other kind of asset, such as a
            // texture or a TextAsset, gives null here, unlike Unity, which loads it.
            string file = Path.Combine(Folder, path + ".prefab");
            if (!File.Exists(file))
            {
                return null;
            }

            prefab = new GameObject(Path.GetFileName(path)) { m_inScene = false };
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim().Length > 0 && !line.TrimStart().StartsWith("#"))
                {
                    ReadLine(prefab, line);
                }
            }

            m_prefabs[path] = prefab;
            return prefab;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }

        static void ReadLine(GameObject prefab, string line)
        {
            MatchCollection tokens = m_token.Matches(line.Trim());
            GameObject go = Node(prefab, tokens[0].Value);
            var settings = new List<KeyValuePair<string, string>>();
            foreach (Match m in tokens.Cast<Match>().Skip(1))
            {
                if (m.Groups[5].Success)
                {
                    go.AddComponent(ComponentType(m.Value));
                }
                else if (m.Groups[1].Success)
                {
                    settings.Add(new KeyValuePair<string, string>(m.Groups[1].Value, m.Groups[2].Value));
                }
                else
                {
                    settings.Add(new KeyValuePair<string, string>(m.Groups[3].Value, m.Groups[4].Value));
                }
            }
            foreach (var setting in settings)
            {
                Apply(go, setting.Key, setting.Value);
            }
        }

        /// <summary>The object at a path below the root ("." for the root), made where missing.</summary>
        static GameObject Node(GameObject root, string path)
        {
            Transform node = root.transform;
            if (path == ".")
            {
                return root;
            }

            foreach (string part in path.Split('/'))
            {
                Transform next = node.Find(part);
                if (next == null)
                {
                    var go = new GameObject(part) { m_inScene = false };
                    go.transform.AddChild(node);
                    next = go.transform;
                }
                node = next;
            }
            return node.gameObject;
        }

        /// <summary>A component class by name, in the program's assemblies and those they use.</summary>
        static Type ComponentType(string name)
        {
            var seen = new HashSet<string>();
            var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            while (queue.Count > 0)
            {
                Assembly a = queue.Dequeue();
                if (!seen.Add(a.GetName().Name) || a.GetName().Name.StartsWith("System"))
                {
                    continue;
                }

                foreach (Type t in a.GetTypes())
                {
                    if (t.Name == name && typeof(Component).IsAssignableFrom(t))
                    {
                        return t;
                    }
                }

                foreach (AssemblyName r in a.GetReferencedAssemblies())
                {
                    if (!seen.Contains(r.Name))
                    {
                        queue.Enqueue(Assembly.Load(r));
                    }
                }
            }
            throw new InvalidDataException("no component type " + name);
        }

        static void Apply(GameObject go, string key, string value)
        {
            if (key == "active")
            {
                go.SetActive(bool.Parse(value));
                return;
            }
            foreach (Component c in go.m_components)
            {
                // Only public fields and writable public properties are set, while Unity's prefab
                // data also fills private [SerializeField] fields and does not go through property
                // setters.
                FieldInfo f = c.GetType().GetField(key, BindingFlags.Instance | BindingFlags.Public);
                PropertyInfo p = c.GetType().GetProperty(key, BindingFlags.Instance | BindingFlags.Public);
                if (f != null)
                {
                    f.SetValue(c, Parse(f.FieldType, value));
                    return;
                }
                if (p != null && p.CanWrite)
                {
                    p.SetValue(c, Parse(p.PropertyType, value));
                    return;
                }
            }
            throw new InvalidDataException("no component of " + go.name + " has " + key);
        }

        static object Parse(Type type, string value)
        {
            float[] n = type.Name.StartsWith("Vector") ? value.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray() : null;
            if (type == typeof(Vector2))
            {
                return new Vector2(n[0], n[1]);
            }

            if (type == typeof(Vector3))
            {
                return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0);
            }

            if (type == typeof(Vector4))
            {
                return new Vector4(n[0], n[1], n[2], n[3]);
            }

            if (type.IsEnum)
            {
                return Enum.Parse(type, value);
            }

            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
