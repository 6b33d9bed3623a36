/*
 * Runs the game without a player or a screen. A background thread queues lines from standard
 * input, and the main loop runs one engine frame per pass, then takes at most one command unless a
 * wait is pending. Show and Find build and resolve object paths the same way, so a path printed by
 * show can be given to click or type. Open finds a panel class by name through reflection and
 * calls its static opener, converting the text arguments. On quit or end of input the root is
 * destroyed and one last frame is run.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Common;
using UnityEngine;

/// <summary>
/// The host's part, in place of the Unity player: puts GameMain on the root object, runs the
/// engine's frames in real time, and reads typed commands from standard input in place of the
/// screen and the mouse: show, click PATH, type PATH TEXT, open PANELCLASS[.METHOD] [ARGS], wait SECONDS,
/// quit. A path starts with the panel's name, as show prints it (#n picks the n-th of children
/// that share a name).
/// </summary>
public static class Program
{
    const float FrameSeconds = 1 / 30f;

    public static int Main(string[] args)
    {
        var commands = new BlockingCollection<string>();
        // Console.ReadLine blocks, so reading on its own thread keeps frames running while no
        // input arrives; as a background thread it does not keep the process alive.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                commands.Add(line);
            }

            // At end of input this lets the loop see IsCompleted and stop once the queue is
            // drained.
            commands.CompleteAdding();
        }) { IsBackground = true }.Start();

        var root = new GameObject("GameMain");
        root.AddComponent<GameMain>();
        float waitUntil = 0;
        while (true)
        {
            // Each pass sleeps (int)(1/30 * 1000) = 33 ms and then advances the engine by
            // FrameSeconds.
            Thread.Sleep((int)(FrameSeconds * 1000));
            // An exception in a frame is printed and the loop goes on to the next frame.
            RunSafely(() => EngineLoop.RunFrame(FrameSeconds));
            // While a wait is pending, frames still run but no command is taken: "wait 2" given at
            // Time.time 5 resumes commands once Time.time reaches 7.
            if (Time.time < waitUntil)
            {
                continue;
            }

            string command;
            // TryTake does not block, so at most one command runs per frame and each command's
            // effects get a frame before the next command.
            if (commands.TryTake(out command))
            {
                // At most two words: the verb, and the rest with its inner spaces kept, which type
                // needs for its text.
                string[] words = command.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }

                if (words[0] == "quit")
                {
                    break;
                }

                if (words[0] == "wait")
                {
                    // The invariant culture makes "0.5" parse the same whatever the machine's
                    // locale.
                    waitUntil = Time.time + float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    RunSafely(() => Run(words[0], words.Length > 1 ? words[1] : string.Empty));
                }
            }
            else if (commands.IsCompleted)
            {
                break;
            }
        }
        // Unity's Destroy takes effect only after the current frame, so one more frame is run to
        // let GameMain's OnDestroy teardown happen.
        UnityEngine.Object.Destroy(root);
        EngineLoop.RunFrame(FrameSeconds);
        return 0;
    }

    static void RunSafely(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e);
        }
    }

    static void Run(string verb, string rest)
    {
        switch (verb)
        {
            case "show":
                Show();
                break;
            case "click":
                GameObject target = Find(rest);
                if (target != null)
                {
                    UICamera.Click(target);
                }

                break;
            case "type":
                // The path has no spaces, so everything after the first space is the text; with no
                // text the field is set to empty.
                string[] pathAndText = rest.Split(' ', 2);
                GameObject field = Find(pathAndText[0]);
                UIInput input = field == null ? null : field.GetComponent<UIInput>();
                if (input != null)
                {
                    input.value = input.Validate(pathAndText.Length > 1 ? pathAndText[1] : string.Empty);
                }
                else if (field != null)
                {
                    // A missing object was already reported by Find, so this only reports an
                    // object that has no UIInput.
                    Console.WriteLine("no input at " + pathAndText[0]);
                }

                break;
            case "open":
                Open(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries));
                break;
            default:
                Console.WriteLine("commands: show, click PATH, type PATH TEXT, open PANELCLASS[.METHOD] [ARGS], wait SECONDS, quit");
                break;
        }
    }

    /// <summary>The open panels, not those held inside another panel.</summary>
    static UIScene[] OpenPanels()
    {
        // A panel nested in another would otherwise be listed twice, once on its own and once
        // inside its parent's tree.
        return Root.root.GetComponentsInChildren<UIScene>().Where(p => !InsidePanel(p.transform)).ToArray();
    }

    static bool InsidePanel(Transform node)
    {
        // The walk starts at the parent so that the panel's own UIScene does not count.
        for (node = node.parent; node != null; node = node.parent)
        {
            if (node.GetComponent<UIScene>() != null)
            {
                return true;
            }
        }

        return false;
    }

    static void Show()
    {
        UIScene[] panels = OpenPanels();
        if (panels.Length == 0)
        {
            Console.WriteLine("no panel is open");
        }

        foreach (UIScene panel in panels)
        {
            Show(panel.transform, panel.name);
        }
    }

    static void Show(Transform node, string path)
    {
        string line = path;
        UILabel label = node.GetComponent<UILabel>();
        UIInput input = node.GetComponent<UIInput>();
        UIToggle toggle = node.GetComponent<UIToggle>();
        if (label != null)
        {
            line += " \"" + label.text + "\"";
        }

        if (input != null)
        {
            line += " [input: " + input.value + "]";
        }

        if (toggle != null)
        {
            line += toggle.value ? " [x]" : " [ ]";
        }

        UIEventListener listener = node.GetComponent<UIEventListener>();
        // Only a UIEventListener with onClick or onPress is marked; a UIButton's onClick list is
        // not shown here.
        if (listener != null && (listener.onClick != null || listener.onPress != null))
        {
            line += " (click)";
        }

        Console.WriteLine(line);
        foreach (Transform child in node)
        {
            // Inactive children and everything below them are left out of the listing.
            if (child.gameObject.activeSelf)
            {
                Show(child, path + "/" + Segment(child));
            }
        }
    }

    /// <summary>A child's name in a path, with #n for the n-th of children that share it.</summary>
    static string Segment(Transform child)
    {
        // Siblings are counted whether active or not, the same way Child counts them, so an index
        // printed here resolves back to the same child.
        int index = 0, count = 0;
        foreach (Transform sibling in child.parent)
        {
            if (sibling.name != child.name)
            {
                continue;
            }

            if (sibling == child)
            {
                index = count;
            }

            count++;
        }
        // For example, with three children named Item the third gets "Item#2", while a child whose
        // name is unique gets no suffix.
        return count > 1 ? child.name + "#" + index : child.name;
    }

    /// <summary>The child of that path segment (name, or name#n), or null.</summary>
    static Transform Child(Transform node, string segment)
    {
        string[] parts = segment.Split('#');
        int wanted = parts.Length > 1 ? int.Parse(parts[1]) : 0;
        foreach (Transform child in node)
        {
            // wanted counts down only on name matches: "Item#2" passes over the first two Items,
            // and a plain "Item" takes the first one.
            if (child.name == parts[0] && wanted-- == 0)
            {
                return child;
            }
        }

        return null;
    }

    /// <summary>The object at a path under an open panel, or null (and says so).</summary>
    static GameObject Find(string path)
    {
        string[] parts = path.Split('/');
        foreach (UIScene panel in OpenPanels())
        {
            // Several open panels may share a name; the first one whose path leads to an active
            // object wins.
            if (panel.name != parts[0])
            {
                continue;
            }

            Transform node = panel.transform;
            for (int i = 1; node != null && i < parts.Length; i++)
            {
                node = Child(node, parts[i]);
            }

            // An object whose own flag is active but that sits under an inactive parent is not
            // found.
            if (node != null && node.gameObject.activeInHierarchy)
            {
                return node.gameObject;
            }
        }
        Console.WriteLine("no object at " + path);
        return null;
    }

    /// <summary>
    /// Calls the panel class's static Open (or the Open... method named as PanelClass.Method), as
    /// the menus outside this client would.
    /// </summary>
    static void Open(string[] words)
    {
        string[] names = words[0].Split('.');
        string method = names.Length > 1 ? names[1] : "Open";
        // The class is matched by its simple name, among the UIScene subclasses of the game's
        // assembly only.
        Type type = typeof(GameMain).Assembly.GetTypes().FirstOrDefault(t => t.Name == names[0] && typeof(UIScene).IsAssignableFrom(t));
        // A method qualifies if it has at least as many parameters as there are arguments; for
        // example "open RevivalPanel true" needs at least one parameter, and any parameters left
        // over are filled in below.
        MethodInfo open = type == null ? null : type.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m => m.Name == method && m.GetParameters().Length >= words.Length - 1);
        // The prefab fallback is used only for a bare class name, with no method and no arguments.
        if (open == null && type != null && names.Length == 1 && words.Length == 1)
        {
            // A panel without an Open of its own (its opener lies outside this client): its prefab, found by its name.
            string prefab = Directory.EnumerateFiles(Resources.Folder, names[0] + ".prefab", SearchOption.AllDirectories).FirstOrDefault();
            if (prefab != null)
            {
                // The prefab's path relative to the resource folder, without its extension and
                // with forward slashes, as OpenScene expects it.
                string path = Path.ChangeExtension(Path.GetRelativePath(Resources.Folder, prefab), null).Replace('\\', '/');
                // OpenScene is generic and the panel type is known only at run time, so it is
                // bound and called through reflection.
                typeof(UIManager).GetMethod("OpenScene").MakeGenericMethod(type).Invoke(UIManager.Instance, new object[] { path, new bool[0] });
                return;
            }
        }
        if (open == null)
        {
            Console.WriteLine("no panel class with " + method + ": " + names[0]);
            return;
        }
        ParameterInfo[] parameters = open.GetParameters();
        var values = new object[parameters.Length];
        for (int i = 0; i < parameters.Length; i++)
        {
            Type p = parameters[i].ParameterType;
            // A table row (a class with a static Get(int), e.g. Database.Mapsetting) is given by its id.
            MethodInfo row = p.IsClass ? p.GetMethod("Get", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(int) }, null) : null;
            // A parameter whose class has a static Get(int) returning that class is treated as a
            // table row, and its argument is parsed as the row id.
            if (i + 1 < words.Length && row != null && row.ReturnType == p)
            {
                values[i] = row.Invoke(null, new object[] { int.Parse(words[i + 1]) });
            }
            else if (i + 1 < words.Length)
            {
                // Enums are parsed by member name; other types go through Convert.ChangeType with
                // the invariant culture.
                values[i] = p.IsEnum ? Enum.Parse(p, words[i + 1]) : Convert.ChangeType(words[i + 1], p, System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                // Arguments left out take the parameter's declared default, or else zero for value
                // types and null for reference types.
                values[i] = parameters[i].HasDefaultValue ? parameters[i].DefaultValue : (p.IsValueType ? Activator.CreateInstance(p) : null);
            }
        }
        open.Invoke(null, values);
    }
}
