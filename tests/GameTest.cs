using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is shared: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, on fresh saved data, and drives it the way buttons do.
/// </summary>
public abstract class GameTest
{
    protected static ManagerGame Game => ManagerGame.Instance;
    protected static ConfigData Data => ManagerGame.Instance.configData;
    protected static ManagerMainMenu Menu => GameObject.FindObjectOfType<ManagerMainMenu>();
    protected static ManagerDressRoom Room => ManagerDressRoom.Instance;
    protected static AudioSource Music => ManagerSound.Instance.audioLoop;

    protected GameTest()
    {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "dressroom-tests", Guid.NewGuid().ToString());
        Restart();
    }

    protected static void Restart()
    {
        EngineHost.Reset();
        Scenes.Register();
        EngineHost.LoadScene(SceneSelect.Scene_MainMenu.ToString());
        EngineHost.Frame();
    }

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static void Send(string target, string method, object value = null)
    {
        if (value == null) Find(target).SendMessage(method);
        else Find(target).SendMessage(method, value);
        EngineHost.Frame();
    }

    protected static void Wait(float seconds) => EngineHost.Advance(seconds);

    protected static ConfigData Saved() =>
        JsonUtility.FromJson<ConfigData>(File.ReadAllText(Application.persistentDataPath + "/configData.json"));

    protected static void ToDressRoom(string how = "GotoSelectCharacter")
    {
        Send("ManagerMainMenu", how);
        EngineHost.Frame();
    }

    /// <summary>Opens the part list of a button such as Button-Arm.</summary>
    protected static void Select(string part)
    {
        Send("ManagerDressRoom", "ButtonSelectPart", Find("Button-" + part));
        Wait(0.6f);
    }

    protected static void Wear(int item) => Send("ManagerDressRoom", "ButtonChangePart", Find("Item_Part_" + item));

    protected static string TextureOf(string material) =>
        Array.Find(Room.model.GetComponent<SkinnedMeshRenderer>().materials, m => m.name == material).mainTexture.name;
}
