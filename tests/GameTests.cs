/*
 * Plays the game through Program's typed commands and checks what each scene leaves behind: scene
 * name, texts, shown objects, PlayerPrefs, the music source and the video player. Each test starts
 * from a new Program, whose constructor clears PlayerPrefs and the quit flag. At then loads the
 * scene under test, and Run feeds it commands, one frame each. Load keeps PlayerPrefs, so a test
 * can choose in one scene and read the effect in a later one.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

// The engine's part keeps its state in Unity's static classes, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Jumps straight to a scene: the new Program first builds FirstCutscene, then Load replaces
    /// all its objects and scripts, so only the cleared saves carry over.
    /// </summary>
    private static Program At(string scene, params string[] commands)
    {
        Program game = new Program();
        game.Load(scene);
        Run(game, commands);
        return game;
    }

    private static void Run(Program game, params string[] commands)
    {
        foreach (string command in commands)
        {
            game.Command(command);
        }
    }

    private static string[] Presses(int count)
    {
        return Enumerable.Repeat("space", count).ToArray();
    }

    private static string Text(Program game, string name)
    {
        return ((TMP_Text)game.Objects[name]).text;
    }

    /// <summary>
    /// Reads only the object's own activeSelf flag; names in Program's startHidden list begin
    /// false.
    /// </summary>
    private static bool Shown(Program game, string name)
    {
        return ((GameObject)game.Objects[name]).activeSelf;
    }

    private static AudioSource Music(Program game)
    {
        // Load builds a new AudioM for each scene, so this is read again after a scene change
        // rather than kept.
        return ((GameObject)game.Objects["AudioM"]).GetComponent<AudioSource>();
    }

    [Fact]
    public void OpeningCutsceneShowsSevenLinesThenLoadsLevel1()
    {
        Program game = new Program();
        // Seven presses mixing click and space; the test expects the scene to hold until the
        // eighth press loads Level1.
        Run(game, "click", "space", "click", "space", "click", "space", "space");
        Assert.Equal("FirstCutscene", game.Scene);
        Assert.Equal("Мне надо разобраться с этим, легче ведь не станет.", Text(game, "Words"));
        game.Command("space");
        Assert.Equal("Level1", game.Scene);
    }

    [Theory]
    [InlineData("face_or_clothes", 10, 10, 35, 30)]
    [InlineData("you", 5, 0, 0, 10)]
    [InlineData("people", 30, 20, 40, 50)]
    public void FirstChoiceSetsTheStatsThatLevel2Shows(string button, int uveren, int nastroy, int norm, int self)
    {
        Program game = At("Level1", "space");
        Assert.False(Shown(game, "DialogueW"));
        game.Command(button);
        Assert.Equal("Level2", game.Scene);
        Assert.Equal($"УВЕРЕННОСТЬ: {uveren}\n\n\nНАСТРОЕНИЕ: {nastroy}\n\n\nНОРМАЛЬНОСТЬ: {norm}\n\n\nСАМОЧУВСТВИЕ: {self}", Text(game, "stats"));
    }

    [Fact]
    public void CompOrBedLowersTwoStatsAndLoadsLevel3()
    {
        Program game = At("Level1", "people", "space");
        Assert.False(Shown(game, "DialogueW"));
        game.Command("comp_or_bed");
        Assert.Equal("Level3", game.Scene);
        // Against the people choice's 30, 20, 40, 50, this expects Uveren down 5 and Self down 20,
        // read from PlayerPrefs, which Load does not clear.
        Assert.Equal(new[] { 25, 20, 40, 30 }, new[] { "Uveren", "Nastroy", "Norm", "Self" }.Select(PlayerPrefs.GetInt));
    }

    [Fact]
    public void NextStopsTheMusicAndPlaysTheVideoToSecondCutscene()
    {
        // With no saved volume the track reads 1, which is also what the stub returns for a track
        // never set.
        Program game = At("Level3", "next");
        Assert.Equal(1f, ((VideoPlayer)game.Objects["videoPlayer"]).GetDirectAudioVolume(0));

        game = At("Level3", "Volume 0.4", "space", "next");
        Assert.Equal("Level3", game.Scene);
        VideoPlayer video = (VideoPlayer)game.Objects["videoPlayer"];
        Assert.False(Music(game).isPlaying);
        Assert.Equal(0.4f, video.GetDirectAudioVolume(0));
        Assert.False(Shown(game, "DialogueW"));
        // The clip from Program.Blank has 5 frames and frame starts at -1: this frame steps to 0,
        // the next to 1, two more to 3, each still playing since frame < 4. The step to 4 stops
        // the player, and the test expects that frame to load SecondCutscene.
        game.Command("");
        Assert.False(Shown(game, "VideoW"));
        game.Command("");
        Assert.True(Shown(game, "VideoW"));
        Run(game, "", "");
        Assert.Equal("Level3", game.Scene);
        game.Command("");
        Assert.Equal("SecondCutscene", game.Scene);
    }

    [Fact]
    public void SecondCutsceneShowsTheLetterButtonsAfterItsLines()
    {
        Program game = At("SecondCutscene", Presses(8));
        Assert.Equal("Лист сложенный на три. Класс.", Text(game, "Words"));
        Assert.False(Shown(game, "Open") || Shown(game, "Notopen"));
        game.Command("space");
        Assert.True(Shown(game, "Open") && Shown(game, "Notopen"));
        game.Command("OpenLetter");
        Assert.Equal("LetterScene", game.Scene);
        // Command calls the method whether or not its button is shown, so this presses
        // NotopenLetter on the first frame.
        Assert.Equal("Route2", At("SecondCutscene", "NotopenLetter").Scene);
    }

    [Theory]
    [InlineData("books", "Route1")]
    [InlineData("comp_or_bed", "Route2")]
    public void TheLetterLeadsToRoute1OnlyAfterPeopleThenBooks(string secondChoice, string route)
    {
        Program game = At("Level1", "people", secondChoice);
        // Loads the letter directly with the Level1 and Level2 choices still saved; the sixth
        // press then differs by route, Route1 staying one frame longer.
        game.Load("LetterScene");
        Run(game, Presses(5));
        Assert.Equal("«Привет», а не прощание. Конечно, ты бы побоялась написать «пока», это означало бы конец.", Text(game, "Words"));
        game.Command("space");
        Assert.Equal(route == "Route1" ? "LetterScene" : "Route2", game.Scene);
        game.Command("space");
        Assert.Equal(route, game.Scene);
    }

    [Fact]
    public void Route1ShowsItsLinesThenTitles()
    {
        Program game = At("Route1", Presses(8));
        Assert.Equal("Спасибо тебе, Сара.", Text(game, "Words"));
        game.Command("space");
        Assert.Equal("Titles", game.Scene);
        Assert.False(game.Running);
    }

    [Fact]
    public void Route2SwapsTheMusicAndShowsTheFramesThenTitles()
    {
        Program game = At("Route2", Presses(2));
        Assert.Equal("Нужно навестить Гвен.", Text(game, "Words"));
        // The third press swaps in newClip, the AudioClip that Program.Blank names after Route2's
        // field, and restarts the music.
        Assert.Equal("bgm", Music(game).clip.name);
        game.Command("space");
        Assert.Equal("newClip", Music(game).clip.name);
        Assert.True(Music(game).isPlaying);
        Assert.True(Shown(game, "Frame1"));
        Assert.False(Shown(game, "Frame2"));
        Run(game, "space", "space");
        Assert.True(Shown(game, "Frame2") && Shown(game, "Frame3"));
        game.Command("space");
        Assert.Equal("Titles", game.Scene);
    }

    [Fact]
    public void PauseMenuOpensClosesShowsTheHintAndExits()
    {
        Program game = At("Level1", "esc");
        Assert.True(Shown(game, "Menu1"));
        game.Command("OpenClose");
        Assert.False(Shown(game, "Menu1"));
        game.Command("Hint");
        Assert.True(Shown(game, "HintW"));
        game.Command("Exit");
        Assert.False(game.Running);
    }

    [Fact]
    public void CutscenePressesWaitWhileThePauseMenuShowsAndEscapeTogglesOncePerPress()
    {
        Program game = new Program();
        // With the menu open, the space and click here leave Words at its empty start.
        Run(game, "esc", "space", "click");
        Assert.True(Shown(game, "Menu1"));
        Assert.Equal("", Text(game, "Words"));
        game.Command("esc");
        Assert.False(Shown(game, "Menu1"));
        game.Command("space");
        Assert.Equal("Все ок, я не злюсь, чего не скажешь о Гвен, но ты же знаешь ее, она остынет и все такое.", Text(game, "Words"));
        // The stub reports a key as both down and up in the same frame, so a script toggling on
        // both would end where it began; this checks one flip per press.
        game.Command("esc");
        Assert.True(Shown(game, "Menu1"));
    }

    [Fact]
    public void SettingsApplyAreSavedAndAreRestoredInTheNextScene()
    {
        Program game = new Program();
        Assert.True(Screen.fullScreen);
        Assert.Equal(1f, ((Slider)game.Objects["volume"]).value);
        // Command flips fullscreen1 before calling Fullscreen and sets the volume slider before
        // calling Volume, as a player's click would.
        Run(game, "Fullscreen", "Volume 0.3");
        Assert.False(Screen.fullScreen);
        Assert.Equal("False", PlayerPrefs.GetString("Fullscreen"));
        Assert.Equal("True", PlayerPrefs.GetString("VolumeS"));
        Assert.Equal(0.3f, Music(game).volume);

        // A new scene gets a new toggle and slider, so these values can only come from
        // PlayerPrefs.
        game.Load("Level1");
        Assert.False(Screen.fullScreen || ((Toggle)game.Objects["fullscreen1"]).isOn);
        Assert.Equal(0.3f, ((Slider)game.Objects["volume"]).value);
        game.Command("Fullscreen");
        Assert.True(Screen.fullScreen);
        Assert.Equal("True", PlayerPrefs.GetString("Fullscreen"));
    }

    [Fact]
    public void MusicPlaysItsClipAtTheSavedVolume()
    {
        Program game = new Program();
        Assert.True(Music(game).isPlaying);
        Assert.Equal("bgm", Music(game).clip.name);
        Assert.Equal(1f, Music(game).volume);
        // Music.Start uses the saved Volume only once VolumeS is "True", so the next scene's music
        // starts at 0.5.
        game.Command("Volume 0.5");
        game.Load("Route1");
        Assert.True(Music(game).isPlaying);
        Assert.Equal(0.5f, Music(game).volume);
    }
}
