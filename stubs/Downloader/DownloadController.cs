// Stand-in for the expansion-file (OBB) downloader plugin: finds the file in a folder, else fails as unlicensed.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public interface GooglePlayDownloaderConfig
{
    string getPublicKey();
    Dictionary<string, string> getCustomStrings();
    string getSplashAssetsPath();
}

public interface DownloadControllerListener
{
    void onStartLoad();
    void onNeedMakeDownload();
    void onStartDownload();
    void onLoadError(string msgError);
    bool canMakeDownload();
    void onLoadSuccessfull();
}

public class DownloadController : MonoBehaviour
{
    // Folder holding the expansion files (*.obb); when null, the environment variable OBB_PATH, else
    // "obb" under Application.persistentDataPath.
    public static string ExpansionFolder;

    enum Step { Idle, Look, AskPermission, CheckLicence, Done }

    GooglePlayDownloaderConfig config;
    DownloadControllerListener listener;
    Step step;

    static DownloadController() { Engine.RegisterReset(() => ExpansionFolder = null); }

    public void SetupController(GooglePlayDownloaderConfig config, DownloadControllerListener listener)
    {
        this.config = config;
        this.listener = listener;
    }

    void OnEnable()
    {
        if (listener != null) Begin();
    }

    void Update()
    {
        switch (step)
        {
            case Step.Idle:
                if (listener != null) Begin();
                break;
            case Step.Look:
                if (ExpansionFileFound())
                {
                    step = Step.Done;
                    listener.onLoadSuccessfull();
                }
                else
                {
                    step = Step.AskPermission;
                    listener.onNeedMakeDownload();
                }
                break;
            case Step.AskPermission:
                if (listener.canMakeDownload())
                {
                    step = Step.CheckLicence;
                    listener.onStartDownload();
                }
                break;
            case Step.CheckLicence:
                step = Step.Done;
                if (!LicenceServerAllows(config?.getPublicKey()))
                    listener.onLoadError(CustomString("state_failed_unlicensed"));
                break;
        }
    }

    void Begin()
    {
        step = Step.Look;
        listener.onStartLoad();
    }

    static bool ExpansionFileFound()
    {
        string folder = ExpansionFolder ?? Environment.GetEnvironmentVariable("OBB_PATH");
        if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Application.persistentDataPath, "obb");
        return Directory.Exists(folder) && Directory.GetFiles(folder, "*.obb").Length > 0;
    }

    // The licence server stand-in: no licence is ever granted, whatever the key.
    static bool LicenceServerAllows(string publicKey) => false;

    string CustomString(string key)
    {
        Dictionary<string, string> strings = config?.getCustomStrings();
        return strings != null && strings.TryGetValue(key, out string text) ? text : key;
    }
}
