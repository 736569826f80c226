// The engine's part for the game's scripts, as Unity plays it: the scene, its commands and its frames.
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    static readonly Type[] ScreenTypes = { typeof(Text), typeof(Button), typeof(GameObject) };
    // The scene's part: the Button that each of these presses goes through; Unity ignores a tap on one that is off.
    static readonly Dictionary<string, string> ButtonOf = ButtonsOfPresses();

    readonly TextWriter output;
    readonly Dictionary<string, string> shown = new();
    SortedDictionary<string, MonoBehaviour> components;
    List<UnityEngine.Object> screen;

    // What is on screen as last printed, by object name: a text, "interactable=..." or "active=...".
    public IReadOnlyDictionary<string, string> Shown => shown;

    public Scene(TextWriter output)
    {
        this.output = output;
        Build();
        Frame();
        Print();
    }

    // One command line: its action, its frames, then what changed on screen.
    public void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        var frames = 1;
        if (words[0] == "key")
            Input.keyUp = words[1];
        else if (words[0] == "wait")
            frames = int.Parse(words[1]);
        else if (words[0] == "adclick")
        {
            if (!InterstitialAd.Tap())
                output.WriteLine("no ad on screen");
        }
        else
        {
            var calls = line.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var off = calls.Select(call => ButtonOf.GetValueOrDefault(call.Split(' ')[0]))
                .FirstOrDefault(name => name != null && !screen.OfType<Button>().First(button => button.name == name).interactable);
            if (off != null)
                output.WriteLine(off + " is off");
            else
                foreach (var call in calls)
                    Press(call);
        }
        for (var i = 0; i < frames; i++)
            Frame();
        Print();
    }

    // A button whose OnClick calls Class.method; "Class.method Name" first names the component's object.
    void Press(string call)
    {
        var words = call.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var dot = words[0].IndexOf('.');
        var component = dot < 0 ? null : components.GetValueOrDefault(words[0][..dot]);
        var method = component?.GetType().GetMethod(words[0][(dot + 1)..], AnyInstance, Type.EmptyTypes);
        if (method == null)
        {
            output.WriteLine(words[0] + ": the scene has no such class or method");
            return;
        }
        if (words.Length > 1)
            component.gameObject.name = words[1];
        method.Invoke(component, null);
    }

    // Scene 0: a GameObject for each MonoBehaviour of the game, its Text, Button and GameObject fields
    // linked to objects of their own, then each Start.
    void Build()
    {
        components = new(StringComparer.Ordinal);
        screen = new();
        foreach (var type in typeof(Play).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
        {
            var component = (MonoBehaviour)new GameObject { name = type.Name }.AddComponent(type);
            components[type.Name] = component;
        }
        foreach (var component in components.Values)
        {
            foreach (var field in component.GetType().GetFields().Where(f => ScreenTypes.Contains(f.FieldType)))
            {
                var item = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                item.name = component.GetType().Name + "." + field.Name;
                field.SetValue(component, item);
                screen.Add(item);
            }
        }
        foreach (var component in components.Values)
            Message(component, "Start");
    }

    // One second of game time; a scene loaded at its end gets its Start and one frame, as at the start.
    void Frame()
    {
        Time.time += 1;
        foreach (var component in components.Values)
            component.RunDueInvokes();
        InterstitialAd.RaiseLoaded();
        foreach (var component in components.Values)
            Message(component, "Update");
        Input.keyUp = null;
        if (Application.levelToLoad != null)
        {
            Application.levelToLoad = null;
            Build();
            Frame();
        }
    }

    static Dictionary<string, string> ButtonsOfPresses()
    {
        var buttons = new Dictionary<string, string>();
        foreach (var (types, methods) in new[] { ("EatMenu MoneyMenu Stat", "Dosh Pel Kafe"), ("MoneyMenu EatMenu SleepMenu HappyMenu", "list off web bir"), ("HappyMenu EatMenu SleepMenu", "game rpg pab") })
            foreach (var type in types.Split(' '))
                foreach (var method in methods.Split(' '))
                    buttons[type + "." + method] = "Butt." + method.ToLower();
        foreach (var (type, button, count) in new[] { ("HomeScript", "h", 6), ("MobScript", "m", 7), ("PCScript", "m", 6), ("InternetScript", "i", 4), ("ProcheeScript", "p", 5) })
            for (var n = 1; n <= count; n++)
                buttons[$"{type}.buy{n}"] = $"{type}.{button}{n}{n}";
        buttons["SkillsScript.buy1"] = "SkillsScript.buysk";
        buttons["TimeMoneyOch.mon"] = buttons["TimeMoneyOch.mon1"] = "TimeMoneyOch.m";
        buttons["TimeMoneyOch.och"] = buttons["TimeMoneyOch.och1"] = "TimeMoneyOch.o";
        buttons["Live.EzLive"] = "Live.cl";
        return buttons;
    }

    static void Message(MonoBehaviour component, string name)
    {
        component.GetType().GetMethod(name, AnyInstance, Type.EmptyTypes)?.Invoke(component, null);
    }

    void Print()
    {
        foreach (var item in screen)
        {
            var value = item switch
            {
                Text text => text.text,
                Button button => "interactable=" + button.interactable,
                _ => "active=" + ((GameObject)item).activeSelf,
            };
            if (shown.GetValueOrDefault(item.name) == value)
                continue;
            shown[item.name] = value;
            output.WriteLine(item is Text ? item.name + ": " + value : item.name + " " + value);
        }
    }
}
