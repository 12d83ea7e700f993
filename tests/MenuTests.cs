/*
 * Drives the menu, cutscene, level-change, dialogue and monster-overlay components through the
 * static Engine, one frame at a time, and checks the loaded level name, the time scale and the GUI
 * elements drawn. Every test begins with Engine.Reset because scene objects, input, GUI and the
 * loaded level are shared static state. H.Steps defaults to 0.02 s frames, so a frame count
 * converts to seconds by multiplying by 0.02. ClickThrough, Guardian, Overlay and Open build the
 * shared setups, and each test steps at least one frame after an input before checking its result.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void PlayNowLoadsTheCinematicOnRelease()
    {
        Engine.Reset();
        H.Add<PlayNowButton>();
        Engine.SetButton("StartGame", true);
        Engine.Step();
        // Right after Reset no level has been loaded, so the name is still empty; holding the
        // button down for a frame must not load anything yet.
        Assert.Equal("", Application.loadedLevelName);
        Engine.SetButton("StartGame", false);
        Engine.Step();
        Assert.Equal("BeginingCinematic", Application.loadedLevelName);
    }

    // Each left click moves on from the picture drawn full screen.
    static void ClickThrough(params Texture2D[] pics)
    {
        // The first frame draws the first picture, which the loop then expects as the single
        // textured GUI element covering the whole 1920x1080 screen.
        Engine.Step();
        foreach (var pic in pics)
        {
            Assert.Equal(new Rect(0, 0, 1920, 1080), Engine.Gui.Single(g => g.Texture != null).Rect);
            Assert.Same(pic, Engine.Gui.Single(g => g.Texture != null).Texture);
            // Any point inside the full-screen picture will do; the frame after the click must
            // show the next picture, or move on after the last one.
            Engine.Click(5, 5);
            Engine.Step();
        }
    }

    [Fact]
    public void StartUpCinemaShowsFourPicturesThenTheNextLevel()
    {
        Engine.Reset();
        // Two levels are registered, and after the fourth picture the test expects the second one,
        // "Menu", to be loaded.
        Engine.Levels.AddRange(new[] { "Intro", "Menu" });
        var c = H.Add<StartUpCinema>();
        ClickThrough(c.pic1 = H.Tex("1"), c.pic2 = H.Tex("2"), c.pic3 = H.Tex("3"), c.pic4 = H.Tex("4"));
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void EndCinematicUnpausesShowsFourPicturesThenStage1()
    {
        Engine.Reset();
        // Pause is switched on first so that the assert after the pictures shows the cutscene
        // switching it off again.
        AudioListener.pause = true;
        var c = H.Add<EndCinematic>();
        c.Stage1 = "Stage1";
        ClickThrough(c.pic1 = H.Tex("1"), c.pic2 = H.Tex("2"), c.pic3 = H.Tex("3"), c.pic4 = H.Tex("4"));
        Assert.False(AudioListener.pause);
        Assert.Equal("Stage1", Application.loadedLevelName);
    }

    [Fact]
    public void MissionSelectLoadsTheStageOfEachPath()
    {
        Engine.Reset();
        var m = H.Add<MissionSelectScreen>();
        // Keeps the component alive across the load caused by the first press, so that it is still
        // there to answer the PathSix press.
        Object.DontDestroyOnLoad(m);
        m.Stage2 = "Desert";
        m.Stage6 = "Moon";
        H.Press("PathTwo");
        Assert.Equal("Desert", Application.loadedLevelName);
        H.Press("PathSix");
        Assert.Equal("Moon", Application.loadedLevelName);
    }

    [Fact]
    public void PauseMenuPausesResumesAndItsButtonsWork()
    {
        Engine.Reset();
        // Each level that loads gets a new PauseMenu object, so restarting Stage3 later yields a
        // fresh, unpaused menu.
        Engine.BuildLevel = name => H.Add<PauseMenu>();
        Application.LoadLevel("Stage3");
        // Two frames let the loaded level's objects be built and started before input is sent.
        H.Steps(2);
        H.Press("pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("QUIT GAME|NEW LEVEL|RESTART LEVEL", H.Drawn());
        H.Press("pause");
        Assert.Equal(1, Time.timeScale);
        Assert.Empty(Engine.Gui);

        H.Press("pause");
        // Quitting only sets QuitRequested; the menu stays up, so RESTART LEVEL can still be
        // clicked straight after.
        H.Click("QUIT GAME");
        Assert.True(Engine.QuitRequested);
        H.Click("RESTART LEVEL");
        Assert.Equal("Stage3", Application.loadedLevelName);
        // A restart must leave time running and nothing drawn, even though the previous menu had
        // frozen time.
        Assert.Equal(1, Time.timeScale);
        Assert.Empty(Engine.Gui);
        H.Press("pause");
        H.Click("NEW LEVEL");
        Assert.Equal("MissionSelectionScene", Application.loadedLevelName);
    }

    [Fact]
    public void TimeTilNextLevelLoadsOnlyOnceTheTimeIsUp()
    {
        Engine.Reset();
        var t = H.Add<TimeTilNextLevel>();
        t.TimeBeforeNextLevel = 1;
        t.LevelToLoadNext = "Stage2";
        // 48 frames is 0.96 s, just under the 1 s wait, so nothing loads; 5 more frames reach 1.06
        // s, past it.
        H.Steps(48);
        Assert.Equal("", Application.loadedLevelName);
        H.Steps(5);
        Assert.Equal("Stage2", Application.loadedLevelName);
    }

    [Fact]
    public void PortalShowsItsButtonInsideAndLoadsItsLevel()
    {
        Engine.Reset();
        var p = H.Add<PortalTrigger>();
        p.ThePopUp = "Enter cave";
        p.LevelToLoad = "Cave";
        p.CfController = H.Obj("controls");
        // The controls object starts inactive so that the assert after OnTriggerExit shows the
        // portal turning it back on.
        p.CfController.SetActive(false);
        Engine.Step();
        Assert.Empty(Engine.Gui);
        H.Hit(p);
        Engine.Step();
        Assert.Equal("Enter cave", H.Drawn());
        // The exit message is sent with no collider argument, so leaving the area does not depend
        // on which object left.
        p.gameObject.SendMessage("OnTriggerExit");
        Engine.Step();
        Assert.Empty(Engine.Gui);
        Assert.True(p.CfController.activeSelf);
        H.Hit(p);
        Engine.Step();
        H.Click("Enter cave");
        Assert.Equal("Cave", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("OnTriggerEnter")]
    [InlineData("OnTriggerStay")]
    public void PuzzleTriggerLoadsThePuzzle(string contact)
    {
        Engine.Reset();
        // Either contact message, sent with no collider, is enough for the trigger to load
        // "Puzzle" on the next frame.
        H.Add<PuzzleTriggerButtonTrig>().gameObject.SendMessage(contact);
        Engine.Step();
        Assert.Equal("Puzzle", Application.loadedLevelName);
    }

    static GateGuardianDialouge Guardian()
    {
        Engine.Reset();
        // DialgueTrigger and GateGuardianDialouge sit on the same object and share one controls
        // object, and the dialogue starts disabled.
        var trigger = H.Add<DialgueTrigger>("guard");
        var talk = trigger.gameObject.AddComponent<GateGuardianDialouge>();
        talk.enabled = false;
        trigger.CfController = talk.CfController = H.Obj("controls");
        trigger.ThePopUp = "Talk";
        talk.Question1 = "Q1"; talk.Question2 = "Q2"; talk.Question3 = "Q3"; talk.Question4 = "Q4"; talk.Question5 = "Q5";
        talk.Responce1 = "R1"; talk.Responce2 = "R2"; talk.Responce3 = "R3"; talk.Responce4 = "R4"; talk.Responce5 = "R5";
        // One frame to start the components, a hit to enter the trigger, then one frame so the
        // "Talk" button is drawn before the test clicks it.
        Engine.Step();
        H.Hit(talk);
        Engine.Step();
        return talk;
    }

    [Fact]
    public void TalkButtonOpensTheQuestionsAndLeavingEndsIt()
    {
        var talk = Guardian();
        Assert.Equal("Talk", H.Drawn());
        H.Click("Talk");
        Assert.Equal(0, Time.timeScale);
        Assert.False(talk.CfController.activeSelf);
        Assert.Equal("Q1|Q2|Q3|Q4|Q5", H.Drawn());
        // Choosing a question replaces the whole list with just the matching response.
        H.Click("Q3");
        Assert.Equal("R3", H.Drawn());
        talk.gameObject.SendMessage("OnTriggerExit");
        Engine.Step();
        Assert.False(talk.enabled);
        Assert.Empty(Engine.Gui);
    }

    [Fact]
    public void ResponsesOneToFourGoBackAndFiveEndsTheTalk()
    {
        var talk = Guardian();
        H.Click("Talk");
        H.Click("Q4");
        // Clicking responses 1 to 4 brings the question list back; clicking response 5 ends the
        // talk and restores the controls and time.
        H.Click("R4");
        Assert.Equal("Q1|Q2|Q3|Q4|Q5", H.Drawn());
        H.Click("Q5");
        H.Click("R5");
        Assert.True(talk.CfController.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.False(talk.enabled);
        Assert.Empty(Engine.Gui);
    }

    static MiniGui_Monster Overlay(int prompts)
    {
        Engine.Reset();
        var m = H.Add<MiniGui_Monster>();
        // howManyButtoons sets how many prompts are drawn once the overlay opens; the tests try
        // every count from 1 to 7.
        m.howManyButtoons = prompts;
        m.GuiEnemyCutScene = H.Obj("cutscene");
        m.Hitbox = H.Obj("hitbox");
        // Every public field of type Texture gets a texture named after the field, so Prompt can
        // tell from the name which field is drawn; every field whose name contains "mov_" gets the
        // character at index 5 of its name, read as a digit, as a float.
        foreach (var f in typeof(MiniGui_Monster).GetFields())
            if (f.FieldType == typeof(Texture)) f.SetValue(m, H.Tex(f.Name));
            else if (f.Name.Contains("mov_")) f.SetValue(m, (float)(f.Name[5] - '0'));
        Engine.Step();
        return m;
    }

    static void Open(MiniGui_Monster m)
    {
        // Unlike H.Hit, which uses a fresh "hitter" object, this enters the trigger with a
        // collider on the Hitbox object itself.
        m.gameObject.SendMessage("OnTriggerEnter", m.Hitbox.AddComponent<Collider>());
        Engine.Step();
    }

    [Fact]
    public void OverlayRollsItsPromptsAndOpensOnlyForTheHitbox()
    {
        for (int n = 1; n <= 7; n++)
        {
            var m = Overlay(n);
            Assert.Empty(Engine.Gui);
            Open(m);
            Assert.Equal(n, Engine.Gui.Count);
            for (int i = 1; i <= n; i++)
            {
                // The i-th prompt sits at (1920/i, 1080/i) with a 240x135 size; for i = 2 that is
                // (960, 540), and for i = 1 it is the far corner (1920, 1080).
                Assert.Equal(new Rect(1920f / i, 1080f / i, 240, 135), Engine.Gui[i - 1].Rect);
                Assert.Matches("^Press_[ABC]_button_Texture$", Engine.Gui[i - 1].Texture.name);
            }
        }
        var overlay = Overlay(1);
        Assert.False(overlay.GuiEnemyCutScene.activeSelf);
        // A collider that is not on the Hitbox neither opens the overlay nor activates the
        // cutscene.
        H.Hit(overlay);
        Engine.Step();
        Assert.False(overlay.GuiEnemyCutScene.activeSelf);
        Assert.Empty(Engine.Gui);
        Open(overlay);
        Assert.True(overlay.GuiEnemyCutScene.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    static string Prompt(int i) => Engine.Gui[i].Texture.name;

    [Fact]
    public void OverlayMarksRightAndWrongAnswers()
    {
        Open(Overlay(2));
        H.Steps(20);
        // Prompt names read "Press_X_button_Texture", so index 6 is the letter; the wrong answer
        // is any letter other than the second prompt's, "C" if that prompt is A and "A" otherwise.
        string first = Prompt(0).Substring(6, 1), wrong = Prompt(1)[6] == 'A' ? "C" : "A";
        H.Press(first);
        H.Steps(20);
        H.Press(wrong);
        Assert.Equal("Right_Button_Pressed_" + first, Prompt(0));
        Assert.Equal("Wrong_Button_Pressed_" + wrong, Prompt(1));
    }

    [Fact]
    public void OverlayIgnoresPressesBeforeItOpensAndTooSoonAfterTheLastEvenWhileFrozen()
    {
        var m = Overlay(2);
        // The 20 frames pass first so that the press before Open fails only because the overlay is
        // still closed.
        H.Steps(20);
        H.Press("B");
        Open(m);
        Assert.StartsWith("Press_", Prompt(0));
        // The first press answers prompt 0, right or wrong, and the second, two frames later, is
        // ignored; time scale is 0 after Open, as the previous test shows, yet 15 more frames are
        // enough for the next press to count.
        H.Press("B");
        H.Press("B");
        Assert.EndsWith("_B", Prompt(0));
        Assert.StartsWith("Press_", Prompt(1));
        H.Steps(15);
        H.Press("B");
        Assert.EndsWith("_B", Prompt(1));
    }
}
