/*
 * Runs the example host on scripted input and checks the lines it prints. Play starts each run
 * with a "click" line so that the game leaves the menu. It then captures the console output,
 * removes the random volume and pitch from sound lines, and drops the first output line. Each test
 * then compares the remaining lines with the expected status and event lines.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class GameTests
{
    static string[] Play(string input)
    {
        // AudioManager.instance is static, so without this reset it would carry over from the
        // previous test's run.
        AudioManager.instance = null;
        var output = new StringWriter();
        Console.SetIn(new StringReader("click\n" + input));
        Console.SetOut(output);
        Program.Main();
        // Removes the suffix only for volumes 0.71 to 0.79 and pitches 0.95 to 1.05. Any random
        // value outside those ranges leaves the suffix in place and fails the comparison.
        return Regex.Replace(output.ToString().Trim(), @" volume 0\.7[1-9] pitch (0\.9[5-9]|1\.0[0-5])", "").Split('\n')[1..];
    }

    static string House(string player, string text = "", string camera = "Hall") => $"scene 1, player {player}, camera {camera}, text \"{text}\"";

    [Fact]
    public void PlayButtonStartsHouse()
    {
        Assert.Equal(new[] { "sound MusicInGame", House("0.0 0.0") }, Play(". 0\n"));
    }

    [Fact]
    public void WalkingStopsAtTerrain()
    {
        Assert.Equal(new[] { "sound MusicInGame", House("2.0 0.0"), House("0.5 0.0"), House("0.5 1.0"), House("0.5 1.9"), House("0.5 0.1") }, Play("d 0.4\na 0.3\nw 0.2\nw 2\ns 0.4\n"));
    }

    [Fact]
    public void DoorsSwitchCameraAndRoom()
    {
        Assert.Equal(new[] { "sound MusicInGame", "sound CorrectDoor", House("23.9 0.0", "", "Bedroom"), "sound WrongDoor", House("7.0 0.0") }, Play("d 2\na 0.6\n"));
    }

    [Fact]
    public void KeepsakeShowsMemoryForSixSeconds()
    {
        var memory = "Que bonita te veías junto a papá, me hubiera gustado abrazarte una última vez, pero las cosas suceden y hay situaciones que no se pueden reparar.";
        // Memory text is still shown after 5.98 seconds and is empty one 0.02-second frame later,
        // which fixes the display time at six seconds.
        Assert.Equal(new[] { "sound MusicInGame", House("3.0 0.0"), "sound Object", "animation FadeIn", "animation FadeOut", House("3.0 -2.0", memory), House("3.0 -2.0", memory),
            House("3.0 -2.0"), House("3.0 0.0"), House("3.0 -2.0") }, Play("d 0.6\ns 0.4\n. 5.98\n. 0.02\nw 0.4\ns 0.4\n"));
    }

    [Fact]
    public void CamaraEndsGameThenMenuReturns()
    {
        Assert.Equal(new[] { "sound MusicInGame", "sound CorrectDoor", House("28.0 0.0", "", "Bedroom"), "sound Object", "animation FadeIn", "animation FadeOut",
            House("28.0 -2.0", "Me ha costado mucho continuar sin ustedes, pero sé que a donde quiera que vaya siempre me acompañarán. Ahora necesito crecer y ser tan fuerte como mamá y papá.", "Bedroom"),
            "video Assets/StreamingAssets/fin.mp4", "scene 2", "scene 2", "video Assets/StreamingAssets/creditosfin.mp4", "scene 2", "scene 2", "scene 0", "scene 0" },
            Play("d 2.82\ns 0.4\n. 6.02\n. 15.98\n. 0.02\n. 28.98\n. 0.02\n. 0\n"));
        // A return to the menu runs Menu again, so this checks that only one AudioManager remains
        // active.
        Assert.Single(UnityEngine.Object.FindObjectsOfType<AudioManager>());
    }

    [Fact]
    public void UnknownSoundWarns()
    {
        // Runs only the click line, which leaves AudioManager.instance set for the direct call
        // below.
        Play("");
        var output = new StringWriter();
        Console.SetOut(output);
        AudioManager.instance.Play("Missing");
        Assert.Equal("warning: Sound: Missing not found!", output.ToString().Trim());
    }
}
