// The start: plays the engine's part for the splash scene (build index 0) until the game asks for the main menu.
using System;
using System.Collections.Generic;
using System.IO;
using GALRORAProfile;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        // The device: a fresh data folder (or the one given) with the expansion file installed.
        string data = args.Length > 0 ? Path.GetFullPath(args[0]) : Path.Combine(Path.GetTempPath(), "example-data", Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", data);
        Directory.CreateDirectory(Path.Combine(data, "obb"));
        File.WriteAllBytes(Path.Combine(data, "obb", "main.1." + Application.bundleIdentifier + ".obb"), new byte[1]);
        Engine.BuildScenes = new List<string> { "splash", "main_menu" };
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene loaded: " + scene.buildIndex + " " + scene.name);
        Console.WriteLine("data folder: " + data);

        // The splash scene's objects, as the scene file holds them.
        GameObject obbHandler = new GameObject("OBBHandler", typeof(DownloadController));
        obbHandler.SetActive(false);
        new GameObject("UserProfile", typeof(UserProfilerLoader));
        new GameObject("Language", typeof(LanguageDetected));
        OBBLoaderHandler loader = new GameObject("OBBLoader").AddComponent<OBBLoaderHandler>();
        loader.obbHandler = obbHandler;
        loader.timeToLoadOBB = 1f;
        new GameObject("DialogSavedGame", typeof(DialogSavedGameHandler));

        // The frames, until the main menu is active or 30 s have gone.
        HashSet<GameObject> seen = new HashSet<GameObject>();
        int frame = 0;
        for (; frame < 1500 && SceneManager.GetActiveScene().buildIndex != 1; frame++)
        {
            Engine.Frame();
            foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
                if (t.parent == null && t.name.EndsWith("(Clone)") && !t.name.StartsWith("dialog_loader") && seen.Add(t.gameObject))
                    Console.WriteLine("dialog opened: " + t.name.Replace("(Clone)", "") + Text(t.gameObject));
        }
        foreach (Exception e in Engine.Exceptions) Console.WriteLine("script error: " + e.Message);

        Scene active = SceneManager.GetActiveScene();
        Console.WriteLine("after " + frame + " frames (" + Time.time.ToString("0.00") + " s): active scene " + active.buildIndex + " " + active.name);
        Console.WriteLine("signed in to Play Games: " + (Social.localUser != null && Social.localUser.authenticated));
        Console.WriteLine("profile gold: " + UserProfile.recoveryIndexedData().getGold());
        return active.buildIndex == 1 ? 0 : 1;
    }

    static string Text(GameObject dialog)
    {
        GameDialog d = dialog.GetComponent<GameDialog>();
        return d != null && d.dialogText != null ? " \"" + d.dialogText.text + "\"" : "";
    }
}
