/*
 * Checks the screen helpers: the information window's modes and button actions, the effect text's
 * events, the screenshot capture, and the button that leaves AR mode. Each test starts afresh with
 * App.Start and drives frames by hand with Host.Frame. Frame loops are capped at ten frames, so an
 * effect or capture that never ends stops the loop instead of hanging it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
    /// <summary>
    /// Takes what SetWindow hands over, the text and the three button actions, so the test can call
    /// No directly and see that OK received none.
    /// </summary>
    private class Receiver : IInfomaitonWindow
    {
        public Text text;
        public Action yes, no, ok;

        public void SetText(Text _text) { text = _text; }
        public void SetOnPushYesButton(Action _action) { yes = _action; }
        public void SetOnPushNoButton(Action _action) { no = _action; }
        public void SetOnPushOkButton(Action _action) { ok = _action; }
    }

    private static string[] Shown(params string[] names)
    {
        return names.Where(name => GameObject.Find(name) != null).ToArray();
    }

    [Fact]
    public void WindowShowsItsModesButtonsAndRunsActionsOnce()
    {
        App.Start();
        // comfirmation shows only OK, and choose shows only Yes and No.
        InfomationWindow.ShowWindow(WindowMode.comfirmation);
        Assert.Equal(new[] { "OK" }, Shown("Yes", "No", "OK"));
        InfomationWindow.ShowWindow(WindowMode.choose);
        Assert.Equal(new[] { "Yes", "No" }, Shown("Yes", "No", "OK"));

        InfomationWindow.SetText("确认");
        var pushed = "";
        // Both actions passed in one call run in the order given.
        InfomationWindow.AddOnPushYesButtonAction(() => pushed += "yes1 ", () => pushed += "yes2 ");
        InfomationWindow.AddOnPushNoButtonAction(() => pushed += "no ");
        var receiver = new Receiver();
        InfomationWindow.SetWindow(receiver);
        Assert.Equal("确认", receiver.text.text);
        Assert.Null(receiver.ok);
        receiver.no();
        Assert.Equal("no ", pushed);

        // Tapping Yes runs both yes actions and closes the window. After reopening it, tapping No
        // adds nothing, so the actions run once and go with the closed window.
        App.Tap("Yes");
        Assert.Equal("no yes1 yes2 ", pushed);
        Assert.Null(GameObject.Find("InfomationWindow"));
        InfomationWindow.ShowWindow(WindowMode.choose);
        App.Tap("No");
        Assert.Equal("no yes1 yes2 ", pushed);
    }

    [Fact]
    public void EffectTextPlaysToItsEndAndCanBeForcedOrStopped()
    {
        App.Start();
        var effect = GameObject.Find("EffectText").GetComponent<EffectText>();
        var heard = "";
        effect.SetText("狂热时间");
        // The second SetOnStartEffect replaces the first, so old start is never heard.
        effect.SetOnStartEffect(() => heard += "old start ");
        effect.SetOnStartEffect(() => heard += "start ");
        effect.SetOnFinishEffect(() => heard += "finish ");

        effect.Play();
        Assert.Equal("狂热时间", effect.Text.text);
        Assert.True(effect.isPlaying);
        // The loop ends as soon as the effect finishes, after ten frames at most.
        for (var frame = 0; frame < 10 && effect.isPlaying; frame++) {
            Host.Frame();
        }
        Assert.Equal("start finish ", heard);

        // ForceFinish still raises the finish event, while Stop ends play without one.
        effect.Play();
        effect.ForceFinish();
        Host.Frame();
        Assert.False(effect.isPlaying);
        Assert.Equal("start finish start finish ", heard);

        effect.Play();
        effect.Stop();
        Host.Frame();
        Assert.False(effect.isPlaying);
        Assert.Equal("start finish start finish start ", heard);
    }

    [Fact]
    public void CaptureWritesAndLoadsOneScreenshotAtATime()
    {
        App.Start();
        var capture = GameObject.Find("GameCapture").GetComponent<GameCapture>();
        var finished = 0;
        capture.OnFinishShoot += () => finished++;

        // The second Capture, made while the first is still shooting, is ignored: one file, one
        // finish event and CaptureCount 1.
        capture.Capture();
        capture.Capture();
        for (var frame = 0; frame < 10 && capture.IsShoot; frame++) {
            Host.Frame();
        }

        var shots = Directory.GetFiles(Path.Combine(App.SaveFolder, "GameScreenShots"));
        Assert.Single(shots);
        // The file name is fourteen digits followed by _0.png, and LoadFile returns the path of
        // that same file.
        Assert.Matches(@"^\d{14}_0\.png$", Path.GetFileName(shots[0]));
        Assert.Equal(shots[0], Path.GetFullPath(capture.LoadFile()));
        // The loaded texture is 1 by 1.
        Assert.Equal((1, 1), (capture.texture.width, capture.texture.height));
        Assert.Equal((1, 1), (GameCapture.CaptureCount, finished));
    }

    [Fact]
    public void ReturnButtonShowsInArAndTakesTheGameBackToNormal()
    {
        App.Start();
        // The private webCamTexture is read so the test can see the camera start in AR and stop on
        // return.
        var camera = App.Static<WebCamTexture>(typeof(WebCameraController), "webCamTexture");
        Assert.Null(GameObject.Find("ToReturnNormal"));

        // Switching to AR shows ToReturnNormal and plays the camera; tapping it hides the button
        // and stops the camera.
        ModeManager.ChangeMode(BGMode.AR);
        Assert.NotNull(GameObject.Find("ToReturnNormal"));
        Assert.True(camera.isPlaying);

        App.Tap("ToReturnNormal");
        Assert.Null(GameObject.Find("ToReturnNormal"));
        Assert.False(camera.isPlaying);
    }
}
