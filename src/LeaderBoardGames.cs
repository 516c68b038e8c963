/*
 * Pushes six profile statistics to Google Play Games leaderboards. It remembers the last value
 * sent for each board, so an unchanged value is not sent again. Work happens only when the player
 * is signed in and the build is the published version. Because the remembered values live on the
 * single shared instance and are not stored, every board is reported again after a restart.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
public class LeaderBoardGames {
	public LeaderBoardGames () {
	}

    
    /* Last values reported. We store these as a minor optimization, to detect if a value
     * did not change and therefore we don't need to send a report to Google Play Games. */
    private long lastReportScore     = -1;
    /// <summary>
    /// -1 serves as "nothing sent yet" for every board, so the first call sends any non-negative
    /// value.
    /// </summary>
    private long lastReportGold       = -1;
    private long lastReportAcGold    = -1;
    private long lastReportKD         = -1;
    private long lastReportQTDZ      = -1;
    private long lastReportTimeP     = -1;

    private static LeaderBoardGames instance = null;

    public static LeaderBoardGames getInstance () {
        if (instance == null) {
            instance = new LeaderBoardGames ();
        }
        return instance;
    }


    public void updateLeaderBoard (GALRORAProfile.UserProfile profile) {
        if (PlayGamesAccess.getInstance ().getSign () && MetadataContainer.GAME_VERSION_ID == VERSION_ID.PUBLISHED) {
            Debug.Log ("--> Updating user leader board with profile:");
            // Report stats 
            long value = 0;

            // Report score 
            value = profile.score;
            if (value != lastReportScore) {
                // The value is remembered before the asynchronous report finishes. On failure the
                // callback sets it back to -1, so the next call resends even if the value has not
                // changed.
                lastReportScore = value;
                Social.ReportScore (value, "CgkIgPmyuNMWEAIQAQ", (bool success) => {
                    if (!success) {
                        lastReportScore = -1;
                    }
                });
            }

            // Report Gold 
            value = profile.gold;
            if (value != lastReportGold) {
                lastReportGold = value;
                Social.ReportScore (value, "CgkIgPmyuNMWEAIQBw", (bool success) => {
                    if (!success) {
                        lastReportGold = -1;
                    }
                });
            }

            // Report Accumulated Gold
            value = profile.accumulatedGold;
            if (value != lastReportAcGold) {
                lastReportAcGold = value;
                Social.ReportScore (value, "CgkIgPmyuNMWEAIQCA", (bool success) => {
                    if (!success) {
                        lastReportAcGold = -1;
                    }
                });
            }

            // Report KD Ratio
            value = (long)(profile.getKD () * 1000);
            if (value != lastReportKD) {
                lastReportKD = value;
                Social.ReportScore (value, "CgkIgPmyuNMWEAIQCQ", (bool success) => {
                    if (!success) {
                        lastReportKD = -1;
                    }
                });
            }

            // Report Total Zoobies
            value = profile.countDeadZoobies;
            if (value != lastReportQTDZ) {
                lastReportQTDZ = value;
                Social.ReportScore (value, "CgkIgPmyuNMWEAIQCw", (bool success) => {
                    if (!success) {
                        lastReportQTDZ = -1;
                    }
                });
            }

            // Report Time played
            value = (long)profile.timePlayed * 1000;
            if (value != lastReportTimeP) {
                lastReportTimeP = value;
                Social.ReportScore (value, "CgkIgPmyuNMWEAIQDA", (bool success) => {
                    if (!success) {
                        lastReportTimeP = -1;
                    }
                });
            }
        }
        else {
            Debug.Log ("--> updateLeaderBoard LeaderBoardGames will not be updated, offline or beta version");
        }
    }
}
