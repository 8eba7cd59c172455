/*
 * Drives a fresh Host scene per test through button names and event lines, runs fixed frames, and
 * checks the camera's x, the text sheet, curtain and help alphas and the current level. Scene
 * state lives in statics of PlayerLoop, EventManager and LevelBuilder, so each Tests instance
 * replaces it by building its Host, while Time.time keeps running across tests. Level reads the
 * expected text straight from the level files under the current directory.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
    Host host = new Host();

    static float CameraX => Camera.main.transform.position.x;

    static string Level(string name) => File.ReadAllText("Assets/Resources/" + name + ".txt");

    void Click(string button, float seconds = 1)
    {
        host.Input(button);
        Host.Run(seconds);
    }

    [Fact]
    public void HelpBackPlayAndNextMoveTheCameraAndPlayAndNextLoadTheLevel()
    {
        Click("help");
        Assert.Equal(15, CameraX);
        Assert.Null(host.sheet.text);
        Click("back");
        Assert.Equal(0, CameraX);
        Click("play");
        Assert.Equal(15, CameraX);
        Assert.Equal(Level("enLevel1"), host.sheet.text);
        LevelBuilder.instance.curLevel = 2;
        Click("next");
        Assert.Equal(Level("enLevel2"), host.sheet.text);
    }

    [Fact]
    public void OpenFailsWhileLockedAndOpensTheTextOnceUnlocked()
    {
        Click("open");
        Assert.True(host.openButton.effectError.isPlaying);
        Assert.Equal(0, CameraX);
        Assert.Equal(1, LevelBuilder.instance.curLevel);
        host.Input("TextUnlocked");
        // This 1.9 s and the 0.2 s below bracket the camera move: before it the white curtain is
        // nearly opaque and the camera still at 0, after it the camera is at 15 and the ok effect
        // stopped.
        Click("open", 1.9f);
        Assert.True(host.openButton.effectOk.isPlaying);
        Assert.Equal(2, LevelBuilder.instance.curLevel);
        Assert.Equal(0, CameraX);
        Assert.True(host.openButton.whiteCurtaine.color.a > 0.9f);
        Host.Run(0.2f);
        Assert.Equal(15, CameraX);
        Assert.False(host.openButton.effectOk.isPlaying);
        host.Input("TextLocked");
        Click("open");
        Assert.Equal(2, LevelBuilder.instance.curLevel);
    }

    [Fact]
    public void OnlyHelpRaisesHelpLevel()
    {
        int raised = 0;
        EventManager.Subscribe("HelpLevel", arg => raised++);
        Click("play");
        Assert.Equal(0, raised);
        Click("help");
        Assert.Equal(1, raised);
    }

    [Fact]
    public void HelpMessageShowsAfterShowDelayOnceUnlockedAfterALock()
    {
        // A lock followed by an unlock; the help message stays hidden for 1.9 s and is fully shown
        // by 2.6 s.
        host.Input("TextLocked");
        host.Input("TextUnlocked");
        Host.Run(1.9f);
        Assert.Equal(0, host.message.sr1.color.a);
        Host.Run(0.7f);
        Assert.Equal(1, host.message.sr1.color.a);
        Assert.Equal(1, host.message.tm.color.a);
        host.Input("TextLocked");
        Host.Run(0.2f);
        Assert.Equal(0, host.message.sr1.color.a);
    }

    [Fact]
    public void HelpPointFadesInAndOut()
    {
        var point = Host.Add<HelpPoint>();
        point.sr = Host.Add<SpriteRenderer>();
        point.Show(true);
        Host.Run(0.4f);
        Assert.Equal(1, point.sr.color.a);
        point.Show(false);
        Host.Run(0.2f);
        Assert.Equal(0, point.sr.color.a);
    }

    [Fact]
    public void LevelsLoadByLanguageAndLoadWhatIsSaved()
    {
        var builder = LevelBuilder.instance;
        Assert.Equal(Level("enLevel1"), builder.LoadLevel(1));
        builder.en = false;
        Assert.Equal(Level("ruLevel1"), builder.LoadLevel(1));
        // A level with no file gives an empty string, not null.
        Assert.Equal("", builder.LoadLevel(9));
        var cwd = Directory.GetCurrentDirectory();
        // Saves go to a temporary folder made current, with an empty Assets/Resources; the old
        // folder is restored in finally so later tests still find the level files.
        var dir = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(dir + "/Assets/Resources");
        Directory.SetCurrentDirectory(dir);
        try
        {
            foreach (var en in new[] { true, false })
            {
                builder.en = en;
                host.sheet.text = "Saved " + en;
                builder.SaveLavel(3);
                // Clearing the sheet shows LoadLevel returns what was saved, not the sheet's
                // current text.
                host.sheet.text = "";
                Assert.Equal("Saved " + en, builder.LoadLevel(3));
            }
        }
        finally
        {
            Directory.SetCurrentDirectory(cwd);
        }
    }

    [Fact]
    public void LetterReturnsToItsStartRotation()
    {
        var letter = Host.Add<Letter>();
        letter.startRotation = new Quaternion { w = 1 };
        letter.transform.rotation = new Quaternion { z = 1 };
        // Exactly one frame, within which the rotation must be back at startRotation.
        Host.Run(0.02f);
        Assert.Equal(letter.startRotation, letter.transform.rotation);
    }

    [Fact]
    public void EventsReachEveryHandlerOfTheirNameOnlyAndANewSceneHasNone()
    {
        var got = "";
        EventManager.Subscribe("A", arg => got += "1" + arg);
        EventManager.Subscribe("A", arg => got += "2" + arg);
        EventManager.Subscribe("B", arg => got += "B");
        EventManager.SetEvent("A", "x");
        Assert.Equal("1x2x", got);
        // A new Host clears the scene and its EventManager's Awake replaces the static instance,
        // so the earlier handlers are no longer reached.
        new Host();
        EventManager.SetEvent("A", "x");
        Assert.Equal("1x2x", got);
    }
}
