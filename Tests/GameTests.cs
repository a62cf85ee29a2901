/*
 * xUnit tests drive the game's scripts through the engine stub. They place components with Make or
 * a scene list with Build, and set touches, screen size or language. They then step Engine.Frame
 * so that Start, Update, coroutines and pending scene loads run. Finally they check transforms,
 * scene names, translated strings, PlayerPrefs or console output.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    static void Build(params string[] scenes)
    {
        Engine.scenes = scenes;
        // Index 0 is only marked pending, and the frame applies it, so Build leaves the first
        // listed scene active.
        SceneManager.LoadScene(0);
        Engine.Frame();
    }

    static T Make<T>() where T : MonoBehaviour
    {
        // AddComponent runs Awake at once, while Start waits for the next Engine.Frame.
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    [Fact]
    public void StoreButtonsOpenTheirPages()
    {
        var console = Console.Out;
        foreach (var button in new MonoBehaviour[] { Make<GetPro>(), Make<GetTesla>() })
        {
            var output = new StringWriter();
            Console.SetOut(output);
            button.SendMessage("OnMouseDown");
            // The real console is restored before asserting, so a failing assertion doesn't leave
            // Console writing into the StringWriter.
            Console.SetOut(console);
            Assert.Contains("itms-apps://itunes.com/apps/", output.ToString());
            Assert.Contains("ButtonClicked.", output.ToString());
        }
    }

    [Fact]
    public void OnlyAMovedFingerTurnsTheCameraAndScrollsTheMenu()
    {
        Build("Menu");
        var cam = Make<RotateCam>();
        var menu = Make<SwipeMenu>();
        foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Moved })
        {
            Input.touches = new[] { new Touch { phase = phase, deltaPosition = new Vector2 { x = 40 } } };
            // This runs one Began frame and one Moved frame, and the expected values count only
            // the Moved one.
            Engine.Frame();
        }
        Input.touches = new Touch[0];
        Engine.Frame();
        // The expected yaw is 40 × 0.02 × 5 = 4 degrees, and the third frame, with no touches,
        // adds nothing.
        Assert.Equal(40 * Time.deltaTime * 5, cam.transform.eulerAngles.y, 4);
        Assert.Equal(-10, menu.transform.position.x);
    }

    [Fact]
    public void ScaleToFitWidensToTheAspect()
    {
        Screen.width = 1920;
        Screen.height = 1080;
        var fit = Make<ScaleToFit>();
        Engine.Frame();
        Assert.Equal(4f / 3, fit.transform.localScale.x, 4);
    }

    [Fact]
    public void LanguageIsOneObjectAcrossSceneLoads()
    {
        var language = Language.Instance;
        Build("Menu");
        // Build's load removes every object not marked as kept, so getting the same instance back
        // shows it survived the load.
        Assert.Same(language, Language.Instance);
    }

    [Fact]
    public void LevelPlaysAndMovesToTheNextScene()
    {
        Build("Level1", "Level2");
        var level = Make<AudioSource>();
        level.gameObject.AddComponent<StartButton>();
        level.gameObject.AddComponent<Level1>();
        level.SendMessage("OnMouseDown");
        Engine.Frame();
        Assert.True(level.isPlaying);
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LanguageTranslatesWithTheChosenDictionary()
    {
        var select = Make<LanguageSelect>();
        select.SetLanguage("FR");
        Assert.Equal("Français", Language.Instance.GetString("names"));
        Assert.Equal("FR", PlayerPrefs.GetString("LanguageChoice", null));
        Assert.Equal("Fr", PlayerPrefs.GetString("Language", null));
        // A key that the French dictionary lacks comes back as the key itself.
        Assert.Equal("title", Language.Instance.GetString("title"));
        select.SetLanguage("DE");
        // An unknown code such as DE keeps the previous dictionary.
        Assert.Equal("Français", Language.Instance.GetString("names"));
    }

    [Fact]
    public void LanguageLoadsItsOwnSceneElseTheDefaultAfter25Frames()
    {
        Build("Menu", "Menu_FR");
        var select = Make<LanguageSelect>();
        select.SetLanguage("FR");
        select.LoadScene("Menu");
        Engine.Frame();
        Engine.Frame();
        Assert.Equal("Menu_FR", SceneManager.GetActiveScene().name);
        select = Make<LanguageSelect>();
        select.SetLanguage("EN");
        select.LoadScene("Menu");
        // After 24 frames the default load still hasn't happened, and the 25th frame brings Menu
        // in.
        for (int i = 0; i < 24; i++) Engine.Frame();
        Assert.Equal("Menu_FR", SceneManager.GetActiveScene().name);
        Engine.Frame();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }
}
