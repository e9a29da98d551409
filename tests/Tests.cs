/*
 * Each test feeds lines to Program.Main through redirected standard input, one line per frame, and
 * then checks the per-frame status lines that Main prints. Play runs a whole game until the input
 * runs out. Main calls LoadLevel(0) at its start, which clears the shared static scene, so every
 * test starts fresh. After Play returns, the scene still holds the last frame's objects, and some
 * tests inspect them directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class Tests {
    // Index 0 is all that was printed, index n the line of frame n.
    static string[] Play(params string[] lines) {
        var output = new StringWriter();
        // The trailing newline keeps a final empty line as a frame of its own; without it, the
        // last empty entry would be lost. Null entries in the arrays join as empty lines, so each
        // one is a frame with no input.
        Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
        Console.SetOut(output);
        Program.Main();
        var text = output.ToString();
        // Only lines that start with a number and a space are kept, so messages printed by
        // handlers stay out of the frame list and appear only in index 0.
        return [text, .. text.Split('\n').Where(l => Regex.IsMatch(l, @"^\d+ "))];
    }

    [Fact] public void CarFollowsTheAxis() {
        // The car starts at x -1: axis 1 takes it to 0, -1 takes it to -1, the empty line leaves
        // it there, and -1 takes it to -2.
        var f = Play("1", "-1", "", "-1");
        Assert.Equal(["car 0 ", "car -1 ", "car -1 ", "car -2 "], f[1..].Select(l => Regex.Match(l, @"car \S* ").Value));
    }

    [Fact] public void RockWrecksTheCar() {
        // The first frame puts the car at x 0 under the rock. The rock falls 0.5 a frame from y 5,
        // reaching -2 at frame 14. That is still no overlap with the car at y -3, since 1*2 >=
        // 1+1. At -2.5 in frame 15 they overlap, and both are gone from the printed line.
        var f = Play(["1", .. new string[14]]);
        Assert.Contains("car 0 white | rock 0 -2 ", f[14]);
        Assert.Contains("car   | rock   ", f[15]);
    }

    [Fact] public void RoadPiecesOutOfViewAreRemoved() {
        var f = Play(["StartGame", .. new string[69]]);
        Assert.Contains("road 42 ", f[60]);
        Assert.Contains("road 42 ", f[70]);
    }

    [Fact] public void StartGamePlaysMusicBringsTheTruckAndCountsTheScore() {
        var f = Play(["", "StartGame", .. new string[20]]);
        Assert.Matches("^1  .* music False", f[1]);
        Assert.StartsWith("2 Score: 1 |", f[2]);
        Assert.Matches("^22 Score: 21 .* music True", f[22]);
        // After 21 frames the truck has come down to TruckTarget's y of 4.
        Assert.Equal(4, GameObject.scene.Find(g => g.name == "Truck").transform.position.y);
    }

    [Fact] public void RoadIsLaidTwoPiecesAFrameWithinItsBounds() {
        var f = Play(["StartGame", .. new string[999]]);
        // These are frames 20, 21 and 22.
        Assert.Equal(["road 0 ", "road 2 ", "road 4 "], f[20..23].Select(l => Regex.Match(l, @"road \d+ ").Value));
        Assert.All(GameObject.scene.Where(g => g.tag == "border"), g => Assert.InRange(g.transform.position.x, -2, 2));
    }

    [Fact] public void TogglesFlipTheAnimations() {
        var f = Play("ToggleBoxers", "ToggleFanela", "ToggleBoxers", "ToggleFanela");
        Assert.EndsWith("boxer  True | fanela  True", f[2]);
        Assert.EndsWith("boxer  False | fanela  False", f[4]);
    }

    [Fact] public void SelectShowsTheSpriteAndReportsABadIndex() {
        var f = Play("SelectBoxer 1", "SelectFanela 1", "SelectBoxer 7", "");
        Assert.EndsWith("boxer boxer1 False | fanela fanela1 False", f[4]);
        // The out-of-range index 7 throws inside the handler; SendMessage prints the message,
        // which lands only in the full text.
        Assert.Contains("Index was out of range", f[0]);
    }

    [Fact] public void ParticlesTakeTheCoinAndTakeTheRoadsColour() {
        var f = Play(["StartGame", .. new string[22], "1", "1"]);
        Assert.Contains("car -1 white", f[22]);
        Assert.Contains("car -1 red", f[23]);
        Assert.Contains("car 0 yellow", f[24]);
        Assert.Contains("car 1 red", f[25]);
        // The coin is still there in frames 23 and 24 and gone in frame 25.
        Assert.Equal(["True", "True", "False"], f[23..].Select(l => Regex.Match(l, @"coin (\w+)").Groups[1].Value));
    }

    [Fact] public void RockThatPassesTheBottomComesBackOnTop() {
        var f = Play(new string[21]);
        Assert.Contains("rock 0 -5 ", f[20]);
        // The rock falls from y 5 to -5 over 20 frames, then reappears at 4.8 with a random x.
        Assert.InRange(float.Parse(Regex.Match(f[21], @"rock (\S+) 4\.8 ").Groups[1].Value), -7, 7);
    }

    [Fact] public void RestartBringsTheFirstSceneBack() {
        var f = Play("", "1", "StartGame", "ToggleBoxers", "SelectFanela 1", "RestartGame");
        // Dropping the first character strips the one-digit frame number, so restarting must
        // reproduce frame 1's line exactly.
        Assert.Equal(f[1][1..], f[6][1..]);
    }
}
