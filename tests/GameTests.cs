/*
 * Drives a new Scene per test through taps and frames and checks what it shows: intro growth, the
 * covered round, leaving home, uncovering with one sound, and a new round. MonoBehaviour's frame
 * list is static and never cleared, so earlier tests' controllers still get frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    private const string TapToGoOn = "Тыкните,чтоб продолжить";
    private readonly Scene scene = new Scene();

    /// <summary>
    /// One frame runs first, so each new behaviour's Start has run; the taps then follow with no
    /// frame between them.
    /// </summary>
    private void Play(params string[] taps)
    {
        MonoBehaviour.RunFrame();
        foreach (string tap in taps)
        {
            scene.Tap(tap);
        }
    }

    [Fact]
    public void HomeIntroGrowsTheImages()
    {
        List<float> scales = new List<float>();
        scene.PlayIntro(() => scales.Add(scene.homeImages[0].localScale.x));

        // 13 frames of 0.1 seconds make 1.3; comparing to 3 decimals absorbs float error.
        Assert.Equal(1.3f, scales.Count * Time.deltaTime, 3);
        // The last sample may already be 1, so strict growth below 1 is checked only up to the
        // second-last.
        Assert.True(0 < scales[0] && scales[0] < scales[^2] && scales[^2] < 1);
        Assert.All(scene.homeImages, image => Assert.Equal(new Vector2(1, 1), image.localScale));
    }

    [Fact]
    public void RoundStartsCovered()
    {
        Play();

        Assert.Equal(TapToGoOn, scene.textInform.text);
        Assert.False(scene.buttonNewGame.activeSelf);
        Assert.All(scene.covers, cover => Assert.True(cover.activeSelf));
        Assert.All(scene.icons, icon => Assert.Contains(icon.sprite, scene.sprites));
    }

    [Fact]
    public void ClickToStartHidesTheHomePanel()
    {
        Play("start");

        Assert.False(scene.panelHome.activeSelf);
    }

    [Fact]
    public void ClickCoverRevealsThenSoundsOnce()
    {
        StringWriter output = new StringWriter();
        // Output is captured for the whole test, so the single expected line means exactly one
        // PlayOneShot across all its taps.
        Console.SetOut(output);
        Play("start", "left");

        Assert.Equal(new[] { false, false, true }, Array.ConvertAll(scene.covers, cover => cover.activeSelf));
        Assert.Equal("для открытия нажмите по любой картинке", scene.textInform.text);

        Play("right", "right");

        Assert.False(scene.covers[2].activeSelf);
        Assert.True(scene.buttonNewGame.activeSelf);
        Assert.Empty(scene.textInform.text);
        Assert.Equal("AudioSource plays result" + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void ClickNewGameCoversAgain()
    {
        Play("start", "left", "right", "new");

        Assert.All(scene.covers, cover => Assert.True(cover.activeSelf));
        Assert.False(scene.buttonNewGame.activeSelf);
        Assert.Equal(TapToGoOn, scene.textInform.text);

        // One cover tap after a new round must leave the New Game button hidden.
        Play("right");

        Assert.False(scene.buttonNewGame.activeSelf);
    }
}
