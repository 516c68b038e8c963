/*
 * Reports up to ten Google Play Games achievements from a user profile, unlocking each at 100%
 * progress once its condition holds. It uses a local record of achievement IDs already unlocked,
 * read with recoveryData and written back with saveData, so that recorded IDs are never reported
 * again. Work happens only when the player is signed in and the build is the published version.
 * Each report's callback adds its ID to the record only on success, so a failed report is tried
 * again on a later call.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
public class AchievementsGames {
    public AchievementsGames () {
    }

    private static AchievementsGames instance = null;

    /// <summary>
    /// Lazily creates a single shared instance on first call; there is no locking, so it relies on
    /// being called from one thread.
    /// </summary>
    public static AchievementsGames getInstance () {
        if (instance == null) {
            instance = new AchievementsGames ();
        }
        return instance;
    }

    // Cria tudo e atualiza as achievements
    public void updateLeaderBoard (GALRORAProfile.UserProfile profile) {
        // Both checks must pass; otherwise nothing is read, reported or saved, and only the log
        // line in the else branch runs.
        if (PlayGamesAccess.getInstance ().getSign () && MetadataContainer.GAME_VERSION_ID == VERSION_ID.PUBLISHED) {
            GoogleAchievement.GoogleAchievementUnlock userAchievements = GoogleAchievement.GoogleAchievementUnlock.recoveryData ();
            // Ten IDs are tracked below, so once all ten are recorded the whole block is skipped
            // and no record is re-saved. With 9 recorded, the one missing ID is still checked.
            if (userAchievements.getCountAchievements () < 10) {
                Debug.Log ("--> updateLeaderBoard AchievementsGames will update");
                // achievement_aprendiz
                if (!userAchievements.hasAchievement ("CgkIgPmyuNMWEAIQDQ")) {
                    // More than zero dead zoobies is enough here; the same count is tested again
                    // at 100 and 1000 further down.
                    if (profile.getCountDeadZoobies () > 0) {
                        Social.ReportProgress ("CgkIgPmyuNMWEAIQDQ", 100.0f, (bool success) => {
                            if (success) {
                                userAchievements.addAchievement ("CgkIgPmyuNMWEAIQDQ");
                            }
                        });
                    }
                } else {
                    Debug.Log ("achievement_aprendiz NOT NECESSARY");
                }
                // achievement_novato
                if (!userAchievements.hasAchievement ("CgkIgPmyuNMWEAIQDg")) {
                    // Either of the two missions being concluded is enough; each mission's stats
                    // are loaded from storage on every call.
                    if (MissionProperties.MissionStats.loadMissionStats (MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE).isConcluded () || MissionProperties.MissionStats.loadMissionStats (MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_ONE).isConcluded ()) {
                        Social.ReportProgress ("CgkIgPmyuNMWEAIQDg", 100.0f, (bool success) => {
                            if (success) {
                                userAchievements.addAchievement ("CgkIgPmyuNMWEAIQDg");
                            }
                        });
                    }
                } else {
                    Debug.Log ("achievement_novato NOT NECESSARY");
                }
                // achievement_investidor
                if (!userAchievements.hasAchievement ("CgkIgPmyuNMWEAIQDw")) {
                    // Accumulated gold has two thresholds. For example, 3000 gold passes this 1000
                    // check but not the 25000 check below, so only this ID is reported.
                    if (profile.getAccumulatedGold () >= 1000) {
                        Social.ReportProgress ("CgkIgPmyuNMWEAIQDw", 100.0f, (bool success) => {
                            if (success) {
                                userAchievements.addAchievement ("CgkIgPmyuNMWEAIQDw");
                            }
                        });
                    }
                } else {
                    Debug.Log ("achievement_investidor NOT NECESSARY");
                }
                // achievement_aspirante
                if (!userAchievements.hasAchievement ("CgkIgPmyuNMWEAIQEA")) {
                    // Score has three thresholds: 1500 here, then 35000 and 250000. A score of
                    // 40000 reports this ID and the next one but not the last.
                    if (profile.getScore () >= 1500) {
                        Social.ReportProgress ("CgkIgPmyuNMWEAIQEA", 100.0f, (bool success) => {
                            if (success) {
                                userAchievements.addAchievement ("CgkIgPmyuNMWEAIQEA");
                            }
                        });
                    }
                } else {
                    Debug.Log ("achievement_aspirante NOT NECESSARY");
                }
                //achievement_cacador
                if (!userAchievements.hasAchievement ("CgkIgPmyuNMWEAIQEQ")) {
                    if (profile.getCountDeadZoobies () >= 100) {
                        Social.ReportProgress ("CgkIgPmyuNMWEAIQEQ", 100.0f, (bool success) => {
                            if (success) {
                                userAchievements.addAchievement ("CgkIgPmyuNMWEAIQEQ");
                            }
                        });
                    }
                } else {
                    Debug.Log ("achievement_caador NOT NECESSARY");
                }
                // achievement_empreendedor
                if (!userAchievements.hasAchievement ("CgkIgPmyuNMWEAIQEg")) {
                    if (profile.getAccumulatedGold () >= 25000) {
                        Social.ReportProgress ("CgkIgPmyuNMWEAIQEg", 100.0f, (bool success) => {
                            if (success) {
                                userAchievements.addAchievement ("CgkIgPmyuNMWEAIQEg");
                            }
                        });
                    }
                } else {
                    Debug.Log ("achievement_empreendedor NOT NECESSARY");
                }
                // "achievement_comandante"
                if (!userAchievements.hasAchievement ("CgkIgPmyuNMWEAIQEw")) {
                    if (profile.getScore () >= 35000) {
                        Social.ReportProgress ("CgkIgPmyuNMWEAIQEw", 100.0f, (bool success) => {
                            if (success) {
                                userAchievements.addAchievement ("CgkIgPmyuNMWEAIQEw");
                            }
                        });
                    }
                } else {
                    Debug.Log ("achievement_comandante NOT NECESSARY");
                }
                // "achievement_assassino"
                if (!userAchievements.hasAchievement ("CgkIgPmyuNMWEAIQFA")) {
                    // Compared as a float, so a KD of exactly 250.0 qualifies.
                    if (profile.getKD () >= 250.0F) {
                        Social.ReportProgress ("CgkIgPmyuNMWEAIQFA", 100.0f, (bool success) => {
                            if (success) {
                                userAchievements.addAchievement ("CgkIgPmyuNMWEAIQFA");
                            }
                        });
                    }
                } else {
                    Debug.Log ("achievement_assassino NOT NECESSARY");
                }
                // "achievement_exterminador"
                if (!userAchievements.hasAchievement ("CgkIgPmyuNMWEAIQFQ")) {
                    if (profile.getCountDeadZoobies () >= 1000) {
                        Social.ReportProgress ("CgkIgPmyuNMWEAIQFQ", 100.0f, (bool success) => {
                            if (success) {
                                userAchievements.addAchievement ("CgkIgPmyuNMWEAIQFQ");
                            }
                        });
                    }
                } else {
                    Debug.Log ("achievement_exterminador NOT NECESSARY");
                }
                //  achievement_mestre
                if (!userAchievements.hasAchievement ("CgkIgPmyuNMWEAIQFg")) {
                    if (profile.getScore () >= 250000) {
                        Social.ReportProgress ("CgkIgPmyuNMWEAIQFg", 100.0f, (bool success) => {
                            if (success) {
                                userAchievements.addAchievement ("CgkIgPmyuNMWEAIQFg");
                            }
                        });
                    }
                } else {
                    Debug.Log ("achievement_mestre NOT NECESSARY");
                }
                //Save data
                GoogleAchievement.GoogleAchievementUnlock.saveData (userAchievements);
            }
        } else {
            Debug.Log ("--> updateLeaderBoard AchievementsGames will not be updated, offline or beta version");
        }
    }
}
