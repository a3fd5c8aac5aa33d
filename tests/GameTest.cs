using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game in a fresh stand-in engine, with the scenes as the example builds them
// and the example's own typed commands.
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        UnityEngine.Random.seed = 7;
    }

    protected static void Begin(params (string key, int value)[] saved)
    {
        foreach (var (key, value) in saved)
            PlayerPrefs.SetInt(key, value);
        Program.Begin();
    }

    protected static void NewGame()
    {
        Begin();
        Do("click Start", "wait 0.1");
    }

    protected static string Do(params string[] lines)
    {
        string output = string.Concat(lines.Select(Program.Command));
        Assert.DoesNotContain("\n? ", "\n" + output);
        return output;
    }

    protected static int Count(string name) { return Host.objects.Count(g => g.name == name); }

    protected static GUIText Text(string name) { return GameObject.Find(name).guiText; }

    protected static GameObject Spawn(Transform prefab)
    {
        return ((Transform)UnityEngine.Object.Instantiate(prefab, new Vector3(0, 3.5f, 2.2f), Quaternion.identity)).gameObject;
    }
}
