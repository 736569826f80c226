using UnityEngine;

// PlayerPrefs, the clock and the console are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A new game from an empty save, in a persistentDataPath of its own, driven as the example drives it.
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter output = new();
    protected readonly Scene scene;

    protected GameTest()
    {
        // Each test gets its own empty save folder, so no saved value leaks into the next test.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        // Cleared so that no platform left by an earlier test is reused.
        Social.Active = null;
        // Output is captured because tests assert on what the scene prints.
        Console.SetOut(output);
        scene = new Scene(output);
        // One frame runs before any step, so every test starts from a scene that has been through
        // a frame.
        Run("wait 1");
    }

    public void Dispose()
    {
        Directory.Delete(Application.persistentDataPath, true);
    }

    protected void Run(string line, int times = 1)
    {
        for (var i = 0; i < times; i++)
            scene.Run(line);
    }

    // Sets saved values, then a frame for the scripts to read them.
    protected void Set(params (string key, int value)[] prefs)
    {
        foreach (var (key, value) in prefs)
            PlayerPrefs.SetInt(key, value);
        Run("wait 1");
    }

    protected static int Pref(string key) => PlayerPrefs.GetInt(key);

    protected string Screen(string name) => scene.Shown[name];

    protected bool Active(string name) => Screen(name) == "active=True";

    protected bool Interactable(string name) => Screen(name) == "interactable=True";

    /// <summary>
    /// Returns the change in Money, which is negative when the line costs money.
    /// </summary>
    protected int Earned(string line)
    {
        var before = Pref("Money");
        Run(line);
        return Pref("Money") - before;
    }
}
