/*
 * Xunit tests of the scripts running on the stub engine and ad libraries: the constructor resets
 * the shared static state, and each test builds only the objects it needs and sends messages by
 * hand. Results are read from object state or by counting lines in the captured console log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// One class, so that the scripts' static state is never shared by tests running in parallel.
/// </summary>
public class ScriptTests
{
    /// <summary>
    /// Receives everything written to the console from the end of the constructor on, including
    /// Debug.Log and print.
    /// </summary>
    readonly StringWriter log = new StringWriter();

    public ScriptTests()
    {
        // Drops every object that earlier tests left behind and did not mark kept.
        SceneManager.LoadScene("test");
        Application.platform = RuntimePlatform.WindowsEditor;
        Input.keyDown = KeyCode.Escape;
        ShowAdmob.count = 1;
        Chartboost.fill = false;
        Type chartboost = typeof(Chartboost);
        // A field-like event is stored in a private static field of its own name, so setting that
        // field to null removes the handlers added in earlier tests; the cached set is emptied as
        // well.
        foreach (EventInfo e in chartboost.GetEvents())
        {
            chartboost.GetField(e.Name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
        ((HashSet<CBLocation>)chartboost.GetField("cached", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        Console.SetOut(log);
    }

    int Count(string text)
    {
        // n non-overlapping matches split the log into n + 1 pieces: splitting "a Quit b Quit" on
        // "Quit" gives three pieces, so the count is 2.
        return log.ToString().Split(text).Length - 1;
    }

    static GameObject Button(string name, GameObject exit)
    {
        GameObject button = new GameObject(name);
        button.AddComponent<KeyBackClick>().exit = exit;
        return button;
    }

    static GameObject Ads(string scene)
    {
        GameObject ads = new GameObject("ads");
        ads.AddComponent<ShowAdmob>().currentScene = scene;
        return ads;
    }

    [Fact]
    public void BackOpensTheExitDialogOnlyOnAndroid()
    {
        GameObject exit = new GameObject("exit");
        exit.SetActive(false);
        GameObject no = Button("no", exit);
        // Escape has been held since the constructor, so only the platform differs between the two
        // Updates.
        no.SendMessage("Update");
        Assert.False(exit.activeSelf);
        Application.platform = RuntimePlatform.Android;
        no.SendMessage("Update");
        Assert.True(exit.activeSelf);
    }

    [Fact]
    public void NoHidesTheDialogAndYesQuitsOnlyOnAndroid()
    {
        GameObject exit = new GameObject("exit");
        GameObject yes = Button("yes", exit), no = Button("no", exit);
        bool quit = false;
        Action quitting = () => quit = true;
        Application.quitting += quitting;
        try
        {
            // Off Android neither button acts: the dialog, active since it was created, stays open
            // and no quit is raised.
            no.SendMessage("OnMouseDown");
            yes.SendMessage("OnMouseDown");
            Assert.True(exit.activeSelf);
            Assert.False(quit);
            Application.platform = RuntimePlatform.Android;
            no.SendMessage("OnMouseDown");
            Assert.False(exit.activeSelf);
            Assert.False(quit);
            yes.SendMessage("OnMouseDown");
            Assert.True(quit);
        }
        finally
        {
            // Removed even when an assertion throws, because the event is static and would
            // otherwise fire in later tests.
            Application.quitting -= quitting;
        }
    }

    [Theory]
    [InlineData("main", "Main Menu")]
    [InlineData("mid", "Game Screen")]
    [InlineData("last", "Game Over")]
    [InlineData("other", null)]
    public void StartShowsTheChartboostLocationOfTheScene(string scene, string location)
    {
        Chartboost.fill = true;
        Ads(scene).SendMessage("Start");
        if (location == null)
        {
            Assert.Equal(0, Count("Chartboost"));
        }
        else
        {
            Assert.Equal(1, Count("Chartboost interstitial shown: " + location));
        }
    }

    [Fact]
    public void OnlyTheFirstStartRequestsAdMob()
    {
        Chartboost.fill = true;
        Ads("main").SendMessage("Start");
        Ads("mid").SendMessage("Start");
        Assert.Equal(1, Count("AdMob banner YOUR_BANNER_AD_UNIT_ID requested at Bottom"));
        // The second Start, in another scene, must request neither a banner nor an interstitial.
        Assert.Equal(1, Count("AdMob interstitial"));
    }

    [Fact]
    public void BackOnAndroidShowsQuitOnlyInAnotherScene()
    {
        Chartboost.fill = true;
        GameObject other = Ads("other");
        other.SendMessage("Update");
        Application.platform = RuntimePlatform.Android;
        Ads("main").SendMessage("Update");
        // Count("Quit") also matches a cacheInterstitial line, so neither Update may even cache
        // the Quit location.
        Assert.Equal(0, Count("Quit"));
        other.SendMessage("Update");
        Assert.Equal(1, Count("Chartboost interstitial shown: Quit"));
    }

    [Fact]
    public void AChartboostFailureFallsBackToAdMob()
    {
        Ads("main").SendMessage("Start");
        // The cache fails while the interstitial is loaded: it is shown. The show fails: it is loaded again.
        Assert.Equal(1, Count("HandleInterstitialOpened"));
        Assert.Equal(2, Count("AdMob interstitial"));
        // The stub's Show clears loaded, so this holds only if a load followed the last show.
        Assert.True(ShowAdmob.interstitial.IsLoaded());
    }

    [Fact]
    public void ClosingOrClickingTheChartboostAdCachesTheSceneAgain()
    {
        Chartboost.fill = true;
        Ads("mid").SendMessage("Start");
        Chartboost.clickInterstitial();
        Chartboost.closeInterstitial();
        // There is one request from Start, one after the click and one after the close; the click
        // leaves shown set in the stub, so the close still raises its event.
        Assert.Equal(3, Count("Chartboost cacheInterstitial: Game Screen"));
    }

    [Fact]
    public void DontDestroyKeepsItsObjectThroughASceneLoad()
    {
        GameObject music = new GameObject("music");
        music.AddComponent<dontDestroy>();
        // Sent by hand, because the stub's constructor and AddComponent run no script method.
        music.SendMessage("Awake");
        new GameObject("exit");
        SceneManager.LoadScene("mid");
        Assert.Same(music, GameObject.Find("music"));
        Assert.Null(GameObject.Find("exit"));
    }
}
