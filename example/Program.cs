// The engine's part: builds the scenes, runs frames, and turns each typed line into what a button,
// a slider, the clock or the keyboard would do, then runs one frame.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
EngineHost.LoadScene(SceneSelect.Scene_MainMenu.ToString());
EngineHost.Frame();
Console.WriteLine("Saved data: " + Application.persistentDataPath);

string line;
while ((line = Console.ReadLine()) != null)
{
    // At most three words, so a third word keeps its spaces: "TextDiamond Method a b c" sends "a b
    // c".
    string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    try
    {
        if (words.Length == 0) { }
        else if (words[0] == "wait") EngineHost.Advance(float.Parse(words[1], CultureInfo.InvariantCulture));
        else if (words[0] == "key") EngineHost.Press(Enum.Parse<KeyCode>(words[1]));
        else if (words[0] == "look")
        {
            foreach (var g in EngineHost.objects)
                if (g.transform.parent == null && g.activeSelf) Look(g, "");
        }
        else
        {
            // An unknown name throws here, before Frame, so the catch reports it and no frame runs
            // for that line.
            var target = GameObject.Find(words[0]) ?? throw new ArgumentException("no active object " + words[0]);
            if (words.Length == 2) target.SendMessage(words[1]);
            else target.SendMessage(words[1], GameObject.Find(words[2]) ?? (double.TryParse(words[2], NumberStyles.Float,
                CultureInfo.InvariantCulture, out double number) ? number : (object)words[2]));
        }
        // Every command that succeeds ends with one frame, so "wait 0.1" runs its own five frames
        // plus this one.
        EngineHost.Frame();
    }
    catch (Exception e)
    {
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
}

static void Look(GameObject g, string indent)
{
    var text = g.GetComponent<Text>();
    var image = g.GetComponent<Image>();
    // Prints the name, any Text in quotes and any sprite name in brackets, then the active
    // children two spaces deeper.
    Console.WriteLine(indent + g.name + (text != null ? " \"" + text.text + "\"" : "") + (image?.sprite != null ? " [" + image.sprite.name + "]" : ""));
    for (int i = 0; i < g.transform.childCount; i++)
        if (g.transform.GetChild(i).gameObject.activeSelf) Look(g.transform.GetChild(i).gameObject, indent + "  ");
}
