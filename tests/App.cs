using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as a player would: a fresh process (every static as at load), the scene of
/// Scene.Build() and its first frame, on a save folder of its own.
/// </summary>
static class App
{
    public static string SaveFolder;

    // Each line is a `key=value` of the save that the game starts on.
    public static void Start(params string[] save)
    {
        SaveFolder = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllLines(Path.Combine(SaveFolder, "PlayerPrefs.txt"), save);
        Restart();
    }

    // Starts the game again on the same save.
    public static void Restart()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", SaveFolder);
        foreach (var type in typeof(GameUI).Assembly.GetTypes().Concat(typeof(Host).Assembly.GetTypes())) {
            if (type.ContainsGenericParameters || type.Name.StartsWith("<")) {
                continue;
            }
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
                if (!field.IsLiteral && !field.IsInitOnly) {
                    field.SetValue(null, null);
                }
            }
            // The runtime runs a type initializer once; a call of our own runs it again.
            if (type.TypeInitializer != null) {
                var rerun = new DynamicMethod("rerun", null, null, type.Module, true);
                var il = rerun.GetILGenerator();
                il.Emit(OpCodes.Call, type.TypeInitializer);
                il.Emit(OpCodes.Ret);
                rerun.Invoke(null, null);
            }
        }
        Scene.Build();
        Host.Frame();
    }

    public static void Tap(string name)
    {
        Host.Tap(GameObject.Find(name).GetComponent<Button>());
    }

    public static T Static<T>(Type type, string field)
    {
        return (T)type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
    }
}
