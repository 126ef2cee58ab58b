// The host's commands (Unity's part: the inspector, taps, saved data, the player loop):
//   call PATH|TYPE METHOD [ARGS]   a tap or a call that the game's missing screens would make
//   set PATH FIELD VALUE           an inspector field
//   open PATH                      SetActive(true)
//   send EVENT                     MessageDispatcher.SendMessage(EVENT, 0)
//   pref KEY VALUE                 saved data (an int when it reads as one)
//   print PATH                     the active objects below PATH, with texts, buttons, images
//   wait SECONDS                   runs the player loop for that much game time
//   quit
// PATH is below Canvas ("PanelSign/BtnSign") or starts at it. ARGS and VALUE are converted by type:
// numbers, bools, strings ("" quotes), a PATH for a GameObject or component, JSON for other classes;
// a callback parameter gets one that prints what it is called with.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using com.ootii.Messages;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Carries out one command line at a time against the live scene through reflection: paths resolve
/// through Find, text arguments become typed values through Convert, and Execute catches and prints
/// every failure.
/// </summary>
public class Host
{
    /// <summary>
    /// Game seconds per frame, used by Wait and by the main loop in Program, so one game second is
    /// 60 frames.
    /// </summary>
    public const float FRAME = 1f / 60;

    /// <summary>
    /// Runs one command line; false when it is quit.
    /// </summary>
    public bool Execute(string line)
    {
        // A double-quoted run is one word with its quotes stripped, so "" yields an empty string;
        // e.g. call Canvas/PanelSign/BtnSign Foo "a b" gives the four words call, the path, Foo
        // and a b.
        List<string> words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Cast<Match>()
            .Select(m => m.Value.Length >= 2 && m.Value.StartsWith("\"") && m.Value.EndsWith("\"") ? m.Value.Substring(1, m.Value.Length - 2) : m.Value).ToList();
        if (words.Count == 0 || words[0].StartsWith("#"))
        {
            return true;
        }
        try
        {
            switch (words[0])
            {
                // A command with too few words throws from the list indexer, and the catch below
                // prints that as an error instead of ending the loop.
                case "call": Call(words[1], words[2], words.Skip(3).ToArray()); break;
                case "set": Set(words[1], words[2], words[3]); break;
                case "open": Find(words[1]).SetActive(true); break;
                case "send": MessageDispatcher.SendMessage(words[1], 0f); break;
                case "pref": Pref(words[1], words[2]); break;
                case "print": Print(Find(words[1]).transform, ""); break;
                case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
                case "quit": return false;
                default: Console.WriteLine("unknown command: " + words[0]); break;
            }
        }
        catch (Exception e)
        {
            // Invoke wraps whatever a called method throws in TargetInvocationException, so its
            // inner exception holds the useful message.
            Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e).Message);
        }
        return true;
    }

    /// <summary>
    /// Runs nothing when seconds is zero or negative. Otherwise it calls Engine.Frame with FRAME
    /// each round, sleeping 15 ms between rounds, until Time.time reaches the end, so it returns
    /// only if those frames move Time.time forward.
    /// </summary>
    public static void Wait(float seconds)
    {
        float end = Time.time + seconds;
        while (Time.time < end)
        {
            Thread.Sleep(15);
            Engine.Frame(FRAME);
        }
    }

    public static GameObject Find(string path)
    {
        GameObject canvas = GameObject.Find("Canvas");
        if (path == "Canvas")
        {
            return canvas;
        }
        // Transform.Find also reaches inactive children, so closed panels can be found and opened;
        // the "Canvas/" prefix is cut so both path forms work.
        Transform found = canvas.transform.Find(path.StartsWith("Canvas/") ? path.Substring(7) : path);
        if (found == null)
        {
            throw new ArgumentException("no object " + path);
        }
        return found.gameObject;
    }

    static void Call(string target, string name, string[] args)
    {
        object instance = null;
        IEnumerable<MethodInfo> methods;
        // A target that names a type in the game's assembly, the one holding UIPanelStart, calls
        // that type's public static methods; any other target is a PATH, and the receiver is the
        // first component there with a public method of that name.
        Type type = typeof(UIPanelStart).Assembly.GetType(target);
        if (type != null)
        {
            methods = type.GetMethods(BindingFlags.Public | BindingFlags.Static);
        }
        else
        {
            Component component = Find(target).GetComponents<Component>().FirstOrDefault(c => c.GetType().GetMethod(name) != null);
            if (component == null)
            {
                throw new ArgumentException(target + " has no method " + name);
            }
            instance = component;
            methods = component.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance);
        }
        // Takes the first method of that name with at least as many parameters as arguments given;
        // overloads are not ranked, so among several the order reflection returns decides.
        MethodInfo method = methods.FirstOrDefault(m => m.Name == name && m.GetParameters().Length >= args.Length);
        if (method == null)
        {
            throw new ArgumentException(target + " has no method " + name + " for " + args.Length + " arguments");
        }
        ParameterInfo[] parameters = method.GetParameters();
        object[] values = new object[parameters.Length];
        for (int i = 0; i < parameters.Length; i++)
        {
            // Parameters past the given arguments take their declared default; otherwise
            // Convert(null, …) gives a printing callback for a delegate, zero for a value type and
            // null for anything else.
            values[i] = i < args.Length ? Convert(args[i], parameters[i].ParameterType)
                : parameters[i].HasDefaultValue ? parameters[i].DefaultValue : Convert(null, parameters[i].ParameterType);
        }
        object result = method.Invoke(instance, values);
        if (method.ReturnType != typeof(void))
        {
            // Unity objects print by name and anything else prints its ToString; a null result
            // prints as an empty "=> ".
            Console.WriteLine("=> " + (result is UnityEngine.Object ? ((UnityEngine.Object)result).name : result));
        }
    }

    static void Set(string path, string name, string value)
    {
        foreach (Component component in Find(path).GetComponents<Component>())
        {
            // The first component, in component order, with a field of that name wins; public and
            // private instance fields both count.
            FieldInfo field = component.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
            {
                field.SetValue(component, Convert(value, field.FieldType));
                return;
            }
        }
        throw new ArgumentException(path + " has no field " + name);
    }

    static void Pref(string key, string value)
    {
        int number;
        // Text that parses as an int is always stored with SetInt, so a numeric string cannot be
        // saved as a string; floats and other text go to SetString.
        if (int.TryParse(value, out number))
        {
            PlayerPrefs.SetInt(key, number);
        }
        else
        {
            PlayerPrefs.SetString(key, value);
        }
    }

    static object Convert(string value, Type type)
    {
        // Delegates are checked before the value, so a callback parameter always gets the printing
        // callback, whatever text was given.
        if (typeof(Delegate).IsAssignableFrom(type))
        {
            return Callback(type);
        }
        if (value == null)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
        if (type == typeof(string))
        {
            return value;
        }
        if (type.IsPrimitive)
        {
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
        if (type == typeof(GameObject))
        {
            return Find(value);
        }
        if (typeof(Component).IsAssignableFrom(type))
        {
            // First throws when no component on the object is of the requested type, and Execute
            // reports that as an error.
            return Find(value).GetComponents<Component>().First(type.IsInstanceOfType);
        }
        // Every other type is read as JSON by LitJson, e.g. {"key":1,"rewardWeight":5} for an
        // AdwSwitchEntity.
        return JsonMapper.ToObject(value, type);
    }

    /// <summary>
    /// A callback of the given delegate type that prints its arguments.
    /// </summary>
    static Delegate Callback(Type type)
    {
        // Builds an expression with the delegate's own parameter list whose body boxes each
        // argument into an object array for PrintCallback; for Action<string, int> it compiles to
        // (a, b) => PrintCallback(new object[] { a, b }).
        ParameterExpression[] parameters = type.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
        Expression arguments = Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))));
        // GetMethod without binding flags only finds public members, so PrintCallback must stay
        // public for this lookup to succeed.
        return Expression.Lambda(type, Expression.Call(typeof(Host).GetMethod("PrintCallback"), arguments), parameters).Compile();
    }

    public static void PrintCallback(object[] args)
    {
        // Strings print quoted, primitives print through ToString, and everything else prints as
        // JSON; e.g. the arguments "" and 3 print as callback("", 3).
        Console.WriteLine("callback(" + string.Join(", ", args.Select(a => a == null ? "null" : a is string ? "\"" + a + "\"" : JsonOrText(a))) + ")");
    }

    static string JsonOrText(object value)
    {
        return value.GetType().IsPrimitive ? value.ToString() : JsonMapper.ToJson(value);
    }

    /// <summary>
    /// Prints one line per active object, depth first, indenting two spaces per level; an inactive
    /// object is skipped together with all its children.
    /// </summary>
    static void Print(Transform transform, string indent)
    {
        if (!transform.gameObject.activeInHierarchy)
        {
            return;
        }
        StringBuilder line = new StringBuilder(indent + transform.gameObject.name);
        foreach (Component component in transform.gameObject.GetComponents<Component>())
        {
            if (component is Text)
            {
                Text text = (Text)component;
                // Colour is added only when it differs from black for text or white for images,
                // which keeps default lines short.
                line.Append(" text=\"" + text.text + "\"" + (text.color.Equals(Color.black) ? "" : " color=" + text.color));
            }
            else if (component is Button)
            {
                line.Append(((Button)component).interactable ? " [button]" : " [button disabled]");
            }
            else if (component is Image)
            {
                Image image = (Image)component;
                // overrideSprite is preferred because it is what the Image shows when it is set.
                Sprite sprite = image.overrideSprite != null ? image.overrideSprite : image.sprite;
                line.Append(" image=" + (sprite == null ? "none" : sprite.name) + (image.color.Equals(Color.white) ? "" : " color=" + image.color));
            }
            else if (component is Scrollbar)
            {
                line.Append(" size=" + ((Scrollbar)component).size.ToString("0.00", CultureInfo.InvariantCulture));
            }
            else if (!(component is Transform))
            {
                // Any other component except the Transform is listed by type name, so the scripts
                // on a node are visible.
                line.Append(" (" + component.GetType().Name + ")");
            }
        }
        Console.WriteLine(line);
        for (int i = 0; i < transform.childCount; i++)
        {
            Print(transform.GetChild(i), indent + "  ");
        }
    }
}
