// Plays Unity's part for the game, on the stand-in for Unity's engine: loads the first scene and the main
// scene, sends the scripts their messages, and turns typed lines into the pointer, the keys and the clock.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

//the first scene: Loader asks for the main scene
Application.dataPath = Path.GetFullPath("src/Assets");
new Loader().SendMessage("Awake");
Console.WriteLine("level " + Application.loadedLevel);

//the main scene: the blinking flag, the quit button and five districts that share one set of text boxes
string[] boxNames = { "language", "top1", "top2", "top3", "worst1", "worst2", "worst3" };
// All five districts write into these same seven boxes, so the printout shows whichever district
// filled them last.
Text[] boxes = Array.ConvertAll(boxNames, name => new Text());
Blink blink = new Blink { panel = new SpriteRenderer(), flag = new SpriteRenderer() };
QuitButton quit = new QuitButton();
Selected[] districts = new Selected[5];
for (int lang = 0; lang < 5; lang++)
{
    Material m = new Material();
    // The red part runs 0, 0.2, 0.4, 0.6, 0.8 by language, so the printed colour tells the
    // districts apart.
    m.SetColor("_Color", new Color(0.2f * lang, 0.5f, 1, 1));
    districts[lang] = new Selected
    {
        m = m, mesh = new Transform(), a1 = new Transform(), a2 = new Transform(), a3 = new Transform(),
        a4 = new Transform(), lang = lang, language = boxes[0], top1 = boxes[1], top2 = boxes[2],
        top3 = boxes[3], worst1 = boxes[4], worst2 = boxes[5], worst3 = boxes[6]
    };
    districts[lang].SendMessage("Start");
}
blink.SendMessage("Start");
quit.SendMessage("Start");

//one typed line a frame: enter N, exit N, click N, click quit, key NAME or wait SECONDS
Dictionary<string, string> pointer = new Dictionary<string, string>
{
    { "enter", "OnMouseEnter" }, { "exit", "OnMouseExit" }, { "click", "OnMouseDown" }
};
string line;
// Reading stops at the end of input, or once a quit click or the escape key has asked the game to
// quit.
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // A line of more or fewer than two words gets an empty command and falls through to "unknown
    // line".
    string command = words.Length == 2 ? words[0] : string.Empty;
    string what = words.Length == 2 ? words[1] : string.Empty;
    Selected district = null;
    if (command == "click" && what == "quit")
    {
        quit.SendMessage("OnMouseDown");
    }
    else if (command == "key")
    {
        // The key is down for this one Update only, and is cleared after it so the next frame does
        // not still see it.
        Input.keyDown = what;
        quit.SendMessage("Update");
        Input.keyDown = null;
    }
    else if (command == "wait" && float.TryParse(what, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
    {
        MonoBehaviour.PassTime(seconds);
    }
    else if (pointer.ContainsKey(command) && int.TryParse(what, out int n) && n >= 0 && n < 5)
    {
        district = districts[n];
        district.SendMessage(pointer[command]);
    }
    else
    {
        Console.WriteLine("unknown line: " + line);
        // An unknown line skips the printout, so only lines that did something report the state.
        continue;
    }

    if (district != null)
    {
        Console.WriteLine("district " + district.lang + ": colour " + district.m.GetColor("_Color") + ", height " + district.mesh.position.y);
    }
    Console.WriteLine("flag " + (blink.flag.enabled ? "shown" : "hidden"));
    for (int i = 0; i < boxes.Length; i++)
    {
        // A second click on a district empties the boxes, and empty boxes are left out of the
        // printout.
        if (!string.IsNullOrEmpty(boxes[i].text))
        {
            Console.WriteLine("  " + boxNames[i] + ": " + boxes[i].text);
        }
    }
}
if (Application.quitRequested)
{
    Console.WriteLine("the game asked to quit");
}
