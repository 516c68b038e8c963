// Stand-in for the AdColony plugin: configured zones are available; a shown video finishes and a V4VC rewards.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AdColony
{
    public delegate void VideoFinishedDelegate(bool ad_shown);
    public delegate void V4VCResultDelegate(bool success, string name, int amount);

    public static VideoFinishedDelegate OnVideoFinished;
    public static V4VCResultDelegate OnV4VCResult;

    static readonly HashSet<string> zones = new HashSet<string>();
    static readonly Dictionary<string, KeyValuePair<string, int>> rewards = new Dictionary<string, KeyValuePair<string, int>>();

    static AdColony()
    {
        Engine.RegisterReset(() =>
        {
            zones.Clear();
            rewards.Clear();
            OnVideoFinished = null;
            OnV4VCResult = null;
        });
    }

    // Test hook: the reward a zone pays, as AdColony's dashboard would set it. Until then a zone pays 0.
    public static void TestSetV4VCReward(string zone_id, string currencyName, int amount)
    {
        rewards[zone_id] = new KeyValuePair<string, int>(currencyName, amount);
    }

    public static void Configure(string app_version, string app_id, params string[] zone_ids)
    {
        foreach (string zone in zone_ids) zones.Add(zone);
    }

    /// <summary>
    /// In this stub a zone is available once Configure has named it; the real plugin also needs an
    /// ad loaded for that zone.
    /// </summary>
    public static bool IsVideoAvailable(string zone_id) => zone_id != null && zones.Contains(zone_id);

    public static bool IsV4VCAvailable(string zone_id) => IsVideoAvailable(zone_id);

    public static int GetV4VCAmount(string zone_id) =>
        zone_id != null && rewards.TryGetValue(zone_id, out KeyValuePair<string, int> reward) ? reward.Value : 0;

    /// <summary>
    /// In this stub OnVideoFinished fires before the call returns; the real plugin calls it only
    /// after the video has played.
    /// </summary>
    public static bool ShowVideoAd(string zone_id)
    {
        if (!IsVideoAvailable(zone_id)) return false;
        AdRecordings.Shown("adcolony:" + zone_id);
        OnVideoFinished?.Invoke(true);
        return true;
    }

    public static bool ShowV4VC(bool popup_result, string zone_id)
    {
        if (!IsV4VCAvailable(zone_id)) return false;
        AdRecordings.Shown("adcolony-v4vc:" + zone_id);
        OnVideoFinished?.Invoke(true);
        rewards.TryGetValue(zone_id, out KeyValuePair<string, int> reward);
        OnV4VCResult?.Invoke(true, reward.Key ?? "", reward.Value);
        return true;
    }

    // The offer is accepted.
    public static void OfferV4VC(bool popup_result, string zone_id) => ShowV4VC(popup_result, zone_id);
}
