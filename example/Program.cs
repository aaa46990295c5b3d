/*
 * Drives the scripts from the command line: each argument either loads a scene, which builds that
 * scene's objects, or acts once for the player or the ad network, and the exit dialog's state is
 * printed after each one. Load keeps its own list of built objects in step with the engine stub's
 * list, so objects that survive a load still get Update but never a second Awake or Start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using ChartboostSDK;

/// <summary>
/// Does the Unity engine's part for an Android player: each argument is a scene to load, or what the
/// player does (back, yes, no, close, click), or fill, after which Chartboost finds ads.
/// </summary>
public class Program
{
    /// <summary>
    /// Objects this host built that are still in the scene; objects that survive a load stay in the
    /// list.
    /// </summary>
    static List<GameObject> scene = new List<GameObject>();
    static GameObject exit;

    static void Main(string[] args)
    {
        Application.platform = RuntimePlatform.Android;
        Application.quitting += () =>
        {
            Console.WriteLine("The game quits.");
            Environment.Exit(0);
        };
        foreach (string arg in args)
        {
            switch (arg)
            {
                case "back":
                    // Escape counts as pressed for exactly this one round of Update messages and
                    // is released before the next argument.
                    Input.keyDown = KeyCode.Escape;
                    Send(scene, "Update");
                    Input.keyDown = KeyCode.None;
                    break;
                case "yes":
                case "no":
                    GameObject.Find(arg).SendMessage("OnMouseDown");
                    break;
                case "fill":
                    Chartboost.fill = true;
                    break;
                case "close":
                    Chartboost.closeInterstitial();
                    break;
                case "click":
                    Chartboost.clickInterstitial();
                    break;
                default:
                    Load(arg);
                    break;
            }
            Console.WriteLine("Exit dialog open: " + (exit != null && exit.activeSelf));
        }
    }

    static void Load(string name)
    {
        // Every Load sets exit, so it is null only before the first load.
        bool first = exit == null;
        SceneManager.LoadScene(name);
        // The stub has just dropped every object not marked kept, so each object that Find no
        // longer returns as itself is dropped here too, leaving survivors such as music.
        scene.RemoveAll(gameObject => GameObject.Find(gameObject.name) != gameObject);
        int kept = scene.Count;
        exit = Add("exit");
        exit.SetActive(false);
        Add("ads").AddComponent<ShowAdmob>().currentScene = name;
        Add("yes").AddComponent<KeyBackClick>().exit = exit;
        Add("no").AddComponent<KeyBackClick>().exit = exit;
        if (first)
        {
            GameObject music = Add("music");
            music.AddComponent<dontDestroy>();
            music.AddComponent<musicButton>();
        }
        // Only this load's objects get Awake and Start; on a second load, for example, music
        // survives, kept is 1, and the four new objects at indices 1 to 4 are built.
        List<GameObject> built = scene.GetRange(kept, scene.Count - kept);
        Send(built, "Awake");
        Send(built, "Start");
    }

    static GameObject Add(string name)
    {
        GameObject gameObject = new GameObject(name);
        scene.Add(gameObject);
        return gameObject;
    }

    static void Send(List<GameObject> gameObjects, string methodName)
    {
        foreach (GameObject gameObject in gameObjects)
        {
            gameObject.SendMessage(methodName);
        }
    }
}
