using UnityEngine;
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
        Blink blink = new Blink { panel = new SpriteRenderer(), flag = new SpriteRenderer() };

        blink.SendMessage("Start");
        Assert.False(blink.flag.enabled);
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
        Application.quitRequested = false;

        Input.keyDown = "space";
        button.SendMessage("Update");
        Assert.False(Application.quitRequested);
        Input.keyDown = "escape";
        button.SendMessage("Update");
        Assert.True(Application.quitRequested);

        Input.keyDown = null;
        Application.quitRequested = false;
        button.SendMessage("OnMouseDown");
        Assert.True(Application.quitRequested);
    }
}
