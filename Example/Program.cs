// Does the engine's part over the stand-in: makes one object per script on each scene load,
// then runs a frame after each command read from standard input.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

// Optional width and height arguments set the screen size first. The sceneLoaded handler rebuilds
// a table of script objects on every load. The loop turns each two-word input line into one
// command, then runs one frame or the requested number of frames. After each command it prints the
// active scene, the language and three transform values.
if (args.Length == 2)
{
    Screen.width = int.Parse(args[0]);
    Screen.height = int.Parse(args[1]);
}
Engine.scenes = new[] { "Menu", "Level1", "Level2", "Level3", "Menu_FR" };
var objects = new Dictionary<string, MonoBehaviour>();
SceneManager.sceneLoaded += (scene, mode) =>
{
    foreach (var type in new[] { typeof(GetPro), typeof(GetTesla), typeof(PCHelp), typeof(iOSHelp), typeof(RotateCam), typeof(SwipeMenu), typeof(ScaleToFit), typeof(LanguageSelect) })
    {
        // Entries are keyed by type name, so each load overwrites the old objects and later
        // commands reach the new ones.
        objects[type.Name] = new GameObject(type.Name).AddComponent(type);
    }
    foreach (var type in new[] { typeof(Level1), typeof(Level2), typeof(Level3) })
    {
        var level = new GameObject(type.Name);
        level.AddComponent<AudioSource>();
        level.AddComponent<StartButton>();
        objects[type.Name] = level.AddComponent(type);
    }
};
SceneManager.LoadScene("Menu");
// LoadScene only marks Menu as pending. This frame applies it and fires sceneLoaded, and the
// objects it creates get Start on the next frame.
Engine.Frame();

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Any other line is skipped, with no frame run and nothing printed.
    if (words.Length != 2) continue;
    var frames = 1;
    var select = (LanguageSelect)objects["LanguageSelect"];
    switch (words[0])
    {
        case "drag": Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 { x = float.Parse(words[1]) } } }; break;
        case "click": objects[words[1]].SendMessage("OnMouseDown"); break;
        case "lang": select.SetLanguage(words[1]); break;
        case "load": select.LoadScene(words[1]); break;
        case "text": Console.WriteLine(Language.Instance.GetString(words[1])); break;
        case "frames": frames = int.Parse(words[1]); break;
    }
    for (var i = 0; i < frames; i++)
    {
        Engine.Frame();
        // Clearing the touches after every frame makes a drag act on one frame only.
        Input.touches = new Touch[0];
    }
    Console.WriteLine($"scene={SceneManager.GetActiveScene().name} language={Language.Instance.currentLanguage} rotateY={objects["RotateCam"].transform.eulerAngles.y} menuX={objects["SwipeMenu"].transform.position.x} scaleX={objects["ScaleToFit"].transform.localScale.x}");
}
