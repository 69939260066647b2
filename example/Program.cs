// The host, doing Unity's part on the stand-in engine: builds the scenes, runs the frames, takes the player's typed keys.
// Input, a line at a time: a key name and how many frames to hold it (default 1), "wait N", "click NAME", "slide NAME VALUE".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

var aliases = new Dictionary<string, KeyCode> { ["up"] = KeyCode.UpArrow, ["down"] = KeyCode.DownArrow, ["left"] = KeyCode.LeftArrow, ["right"] = KeyCode.RightArrow, ["enter"] = KeyCode.Return };
var shown = new Dictionary<Text, string>();
var values = new Dictionary<Slider, float>();
var images = new Dictionary<Image, bool>();
var window = (Screen.width, Screen.height, Screen.fullScreen);
var seen = new HashSet<GameObject>();
bool loaded = false;
PlayerPrefs.file = "partida.prefs";
SceneManager.sceneLoaded += scene =>
{
    Console.WriteLine("== scene " + scene.buildIndex);
    shown.Clear();
    values.Clear();
    images.Clear();
    seen.Clear();
    loaded = true;
};
Scenes.Register();
SceneManager.LoadScene(0);
Frames(1);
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
    else if (words[0] == "slide" && words.Length > 2 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
    {
        var slider = Object.FindObjectsOfType<Slider>().FirstOrDefault(s => s.name == words[1]);
        if (slider == null) Console.WriteLine("no active slider " + words[1]);
        else { slider.value = value; Frames(1); }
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
    // a scene that has just loaded starts its objects before the screen is shown
    if (loaded && !Application.quitRequested) Engine.Frame();
    loaded = false;
}

// What changed on screen: texts shown, changed or hidden, slider values, images shown or hidden, the window.
void Show()
{
    foreach (var text in Object.FindObjectsOfType<Text>(true))
    {
        string now = text.gameObject.activeInHierarchy && text.enabled ? text.text : null;
        if (shown.TryGetValue(text, out var old) ? old != now : now != null)
            Console.WriteLine(text.name + ": " + (now?.Replace("\n", " ") ?? "(hidden)"));
        shown[text] = now;
    }
    foreach (var slider in Object.FindObjectsOfType<Slider>())
        if (!values.TryGetValue(slider, out var old) || old != slider.value)
            Console.WriteLine(slider.name + ": " + (values[slider] = slider.value).ToString(CultureInfo.InvariantCulture) + " / " + slider.maxValue.ToString(CultureInfo.InvariantCulture));
    foreach (var image in Object.FindObjectsOfType<Image>(true))
    {
        bool now = image.gameObject.activeInHierarchy && image.enabled;
        if (images.TryGetValue(image, out var old) ? old != now : now)
            Console.WriteLine(image.name + ": " + (now ? "(shown)" : "(hidden)"));
        images[image] = now;
    }
    var level = Object.FindObjectOfType<ControladorDeCamara>();
    if (level != null)
    {   // the run: what comes into the camera's view ahead of the survivor (phases by their start, things by their lane), and what vanishes in it
        float x = level.jugador.transform.position.x;
        float Ahead(GameObject o) => o.transform.position.x - x - (o.GetComponent<Bloque>()?.tamaño / 2 ?? 0);
        var live = Object.FindObjectsOfType<Bloque>().Select(b => b.gameObject).Concat(Object.FindObjectsOfType<Collider2D>().Select(c => c.gameObject))
            .Where(o => o != level.jugador && !o.tag.StartsWith("Barrera") && Ahead(o) > -2).ToHashSet();
        foreach (var o in live.Where(o => Ahead(o) < 20).Except(seen))
            Console.WriteLine("in view: " + o.name.Replace("(Clone)", "") + (o.GetComponent<Bloque>() != null ? " phase" : ", y " + o.transform.position.y) + ", " + Ahead(o).ToString("0") + " ahead");
        foreach (var o in seen.Except(live).Where(o => Ahead(o) > -2))
            Console.WriteLine("gone: " + o.name.Replace("(Clone)", ""));
        seen = live.Where(o => Ahead(o) < 20 || seen.Contains(o)).ToHashSet();
    }
    if (window != (Screen.width, Screen.height, Screen.fullScreen))
    {
        window = (Screen.width, Screen.height, Screen.fullScreen);
        Console.WriteLine("Ventana: " + Screen.width + " x " + Screen.height + (Screen.fullScreen ? ", pantalla completa" : ", en ventana"));
    }
}
