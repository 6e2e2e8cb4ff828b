using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//the game's scripts, called as Unity calls them; one class, since they share the static Application, Input and clock
public class ScriptTests
{
    [Fact]
    public void LoaderAsksForTheMainScene()
    {
        new Loader().SendMessage("Awake");

        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void BlinkHidesTheFlagForHalfOfEachBeat()
    {
        // The clock is static and keeps running across tests, so these times count from the moment
        // Start is sent, not from zero.
        Blink blink = new Blink { panel = new SpriteRenderer(), flag = new SpriteRenderer() };

        blink.SendMessage("Start");
        Assert.False(blink.flag.enabled);
        // Together, these asserts fix the flag as hidden up to 0.4 s, shown up to 0.8 s, hidden up
        // to 1.2 s, then shown again.
        MonoBehaviour.PassTime(0.3f);
        Assert.False(blink.flag.enabled);
        MonoBehaviour.PassTime(0.1f);
        Assert.True(blink.flag.enabled);
        MonoBehaviour.PassTime(0.3f);
        Assert.True(blink.flag.enabled);
        MonoBehaviour.PassTime(0.1f);
        Assert.False(blink.flag.enabled);
        MonoBehaviour.PassTime(0.4f);
        Assert.True(blink.flag.enabled);
    }

    [Fact]
    public void EscapeOrAClickQuits()
    {
        QuitButton button = new QuitButton();
        // A quit asked for by an earlier test would otherwise make the first assert fail.
        Application.quitRequested = false;

        Input.keyDown = "space";
        button.SendMessage("Update");
        Assert.False(Application.quitRequested);
        Input.keyDown = "escape";
        button.SendMessage("Update");
        Assert.True(Application.quitRequested);

        // Clearing the key shows that the click alone quits, and it keeps "escape" from leaking
        // into later Update calls.
        Input.keyDown = null;
        Application.quitRequested = false;
        button.SendMessage("OnMouseDown");
        Assert.True(Application.quitRequested);
    }

    //an English corpus in a temporary folder that Application.dataPath points at: its best three are
    //"I love this sunny day", "great" and "not bad at all", its worst three "this is awful", "sad" and "rainy again today"
    private static void WriteCorpus()
    {
        Application.dataPath = Directory.CreateTempSubdirectory().FullName;
        // Each line is a sentence followed by three numbers. The expected best three fall in
        // descending order of the first number (8, 6, 5), and the worst three in descending order
        // of the last (8, 7, 3), which leaves out "nothing at all".
        File.WriteAllLines(Application.dataPath + "/corpusSentiment_en.txt", new[]
        {
            "nothing at all 0 0 0", "great 6 4 0", "rainy again today 2 5 3", "I love this sunny day 8 2 0",
            "this is awful 0 2 8", "not bad at all 5 3 2", "sad 1 2 7"
        });
    }

    [Fact]
    public void ReaderRanksTheBestAndTheWorstThree()
    {
        WriteCorpus();

        Assert.Equal(new[] { "I love this sunny day", "great", "not bad at all", "this is awful", "sad", "rainy again today" }, Reader.top3(2));
    }

    [Fact]
    public void SelectedColoursRaisesAndFillsTheBoxes()
    {
        WriteCorpus();
        Material m = new Material();
        Color green = new Color(0, 1, 0, 1);
        m.SetColor("_Color", green);
        Text[] boxes = Enumerable.Range(0, 7).Select(i => new Text()).ToArray();
        Selected district = new Selected
        {
            m = m, mesh = new Transform { position = new Vector3(1, 2, 3) }, a1 = new Transform(), a2 = new Transform(),
            a3 = new Transform(), a4 = new Transform(), lang = 2, language = boxes[0], top1 = boxes[1], top2 = boxes[2],
            top3 = boxes[3], worst1 = boxes[4], worst2 = boxes[5], worst3 = boxes[6]
        };
        district.SendMessage("Start");

        district.SendMessage("OnMouseEnter");
        Assert.Equal(Color.red, m.GetColor("_Color"));
        district.SendMessage("OnMouseExit");
        Assert.Equal(green, m.GetColor("_Color"));

        district.SendMessage("OnMouseDown");
        // The first click raises the district from height 2 to 2.08. It also fills the seven boxes
        // with the language name and the six tweets.
        Assert.Equal(2.08f, district.mesh.position.y, 0.0001f);
        Assert.Equal(new[] { "English", "I love this sunny day", "great", "not bad at all", "this is awful", "sad", "rainy again today" },
            boxes.Select(box => box.text));

        // A second click puts the mesh back where it started and empties every box.
        district.SendMessage("OnMouseDown");
        Assert.Equal(new Vector3(1, 2, 3), district.mesh.position);
        Assert.All(boxes, box => Assert.Empty(box.text));
    }

    [Fact]
    public void ShippedCorporaAnswerForEachLanguage()
    {
        // This climbs from the test binary's folder to the repository's src/Assets.
        Application.dataPath = Path.Combine(AppContext.BaseDirectory, "../../../../src/Assets");

        for (int lang = 0; lang < 5; lang++)
        {
            var tweets = Reader.top3(lang);
            // Each language must give six different, non-empty tweets.
            Assert.Equal(6, tweets.Distinct().Count(tweet => tweet.Length > 0));
        }
    }
}
