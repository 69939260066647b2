// The host, doing Unity's part on the stand-in engine: builds the scenes, runs the frames, takes the player's typed keys.
// Input, a line at a time: a key name and how many frames to hold it (default 1), "wait N", "click NAME".
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

var aliases = new Dictionary<string, KeyCode> { ["up"] = KeyCode.UpArrow, ["down"] = KeyCode.DownArrow, ["left"] = KeyCode.LeftArrow, ["right"] = KeyCode.RightArrow, ["enter"] = KeyCode.Return };
var shown = new Dictionary<Text, string>();
int scene = -1;
Scenes.Register();
SceneManager.LoadScene(0);
Frames(2);
Show();
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    int count = words.Length > 1 && int.TryParse(words[1], out var n) ? n : 1;
    if (words[0] == "wait") Frames(count);
    else if (words[0] == "click" && words.Length > 1)
    {
        var button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == words[1]);
        if (button == null) Console.WriteLine("no active button " + words[1]);
        else { button.onClick.Invoke(); Frames(1); }
    }
    else if (aliases.TryGetValue(words[0].ToLower(), out var key) || Enum.TryParse(words[0], true, out key))
    {
        Input.Press(key);
        Frames(count);
        Input.Release(key);
        Frames(1);
    }
    else Console.WriteLine("unknown input: " + line);
    Show();
}
if (Application.quitRequested) Console.WriteLine("(the game quit)");

void Frames(int frames)
{
    for (int i = 0; i < frames && !Application.quitRequested; i++) Engine.Frame();
}

void Show()
{
    if (SceneManager.GetActiveScene().buildIndex != scene)
    {
        scene = SceneManager.GetActiveScene().buildIndex;
        shown.Clear();
        Console.WriteLine("== scene " + scene);
    }
    foreach (var text in Object.FindObjectsOfType<Text>())
        if ((shown.TryGetValue(text, out var old) ? old : "") != text.text)
            Console.WriteLine(text.name + ": " + (shown[text] = text.text).Replace("\n", " "));
}
