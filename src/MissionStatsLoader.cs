/*
 * Static tables that map a game mode and map to a mission count, loaded mission stats, a
 * translatable display term and a string key per mission. getStatsMissionsByMapAndMode sizes its
 * array from getCountMissionsByMapAndMode and fills it slot by slot.
 * getCountConcludedMissionByMapAndMode counts the concluded entries in that array. Pairs with no
 * case fall through to a default: 0, null, Achievement_Zombie_Hunter or String.Empty, depending on
 * the method.
 */
using System;
using UnityEngine;

public static class MissionStatsLoader {

    /// <summary>
    /// Equals the largest count returned below, the fifteen History missions on Ingriville; nothing
    /// in this class reads it.
    /// </summary>
    public static readonly int maxNumberMissions = 15;

    /// <summary>
    /// Returns fixed counts per pair. These counts set the array lengths in
    /// getStatsMissionsByMapAndMode, so each must equal the number of slots filled there: 15 for
    /// History/Ingriville and 8 for Defensive/Ingriville.
    /// </summary>
    public static int getCountMissionsByMapAndMode(MissionProperties.GameModeType gameMode, MissionProperties.GameMapType gameMap) {
        switch (gameMode) {
            case MissionProperties.GameModeType.History:
                switch (gameMap) {
                    case MissionProperties.GameMapType.Ingriville:
                        return 15;
                    case MissionProperties.GameMapType.Big_Rocke:
                        // getStatsMissionsByMapAndMode returns null for this pair, so
                        // getCountConcludedMissionByMapAndMode reports 0 concluded out of this 14.
                        return 14;
                }
                // A map with no case in the inner switch breaks out here and ends at return 0, as
                // does any mode not listed.
                break;
            case MissionProperties.GameModeType.Defensive:
                switch (gameMap) {
                    case MissionProperties.GameMapType.Ingriville:
                        return 8;
                    case MissionProperties.GameMapType.Big_Rocke:
                        return 7;
                }
                break;
        }
        return 0;
    }

    /// <summary>
    /// Reloads every mission's stats on each call rather than caching them. Example: if 3 of the 8
    /// Defensive/Ingriville missions report isConcluded, the result is 3.
    /// </summary>
    public static int getCountConcludedMissionByMapAndMode(MissionProperties.GameModeType gameMode, MissionProperties.GameMapType gameMap) {
        MissionProperties.MissionStats[] stats = getStatsMissionsByMapAndMode(gameMode, gameMap);
        // A null array, from Big_Rocke or any unlisted pair, counts as zero concluded.
        if (stats == null) return 0;

        int counter = 0;
        for (int a = 0; a < stats.Length; a++) {
            if (stats[a].isConcluded()) counter++;
        }
        return counter;
    }

    /// <summary>
    /// Builds a new array on each call, with index i holding mission i + 1 of the pair. Callers get
    /// null for pairs without stats, so they must check before indexing, as
    /// getCountConcludedMissionByMapAndMode does.
    /// </summary>
    public static MissionProperties.MissionStats[] getStatsMissionsByMapAndMode(MissionProperties.GameModeType gameMode
            , MissionProperties.GameMapType gameMap) {

        switch (gameMode) {
            case MissionProperties.GameModeType.History:
                switch (gameMap) {
                    case MissionProperties.GameMapType.Ingriville:
                        // The length comes from the count table. Raising that count without adding
                        // assignments leaves trailing null slots; lowering it makes one of the
                        // assignments below throw IndexOutOfRangeException.
                        MissionProperties.MissionStats[] stats = new MissionProperties.MissionStats[getCountMissionsByMapAndMode(gameMode, gameMap)];
                        // Slots are filled in mission order, so slot 0 is mission one and slot 14
                        // is mission fifteen.
                        stats[0] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE);
                        stats[1] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_TWO);
                        stats[2] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_THREE);
                        stats[3] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FOUR);
                        stats[4] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FIVE);
                        stats[5] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_SIX);
                        stats[6] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_SEVEN);
                        stats[7] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_EIGHT);
                        stats[8] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_NINE);
                        stats[9] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_TEN);
                        stats[10] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_ELEVEN);
                        stats[11] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_TWELVE);
                        stats[12] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_THIRTEEN);
                        stats[13] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FOURTEEN);
                        // This last assignment uses the final index allowed by the length of 15.
                        stats[14] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FIFTEEN);
                        return stats;
                    case MissionProperties.GameMapType.Big_Rocke:
                        // History on Big_Rocke has a count of 14 in the table above but no stats
                        // here.
                        return null;
                }
                break;
            case MissionProperties.GameModeType.Defensive:
                switch (gameMap) {
                    case MissionProperties.GameMapType.Ingriville:
                        // Sized from the Defensive/Ingriville count of 8, which matches the eight
                        // assignments that follow.
                        MissionProperties.MissionStats[] stats = new MissionProperties.MissionStats[getCountMissionsByMapAndMode(gameMode, gameMap)];
                        stats[0] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_ONE);
                        stats[1] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_TWO);
                        stats[2] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_THREE);
                        stats[3] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_FOUR);
                        stats[4] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_FIVE);
                        stats[5] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_SIX);
                        stats[6] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_SEVEN);
                        stats[7] = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_EIGHT);
                        // All eight defensive slots, indices 0 to 7, are filled before returning.
                        return stats;
                    case MissionProperties.GameMapType.Big_Rocke:
                        // Defensive on Big_Rocke also has a nonzero count above but returns null
                        // here.
                        return null;
                }
                break;
        }
        // Unlisted modes and maps without a case reach this null.
        return null;
    }

    /// <summary>
    /// Maps a mission to the term used to show its name. Mode and map pick the sub-table; a mission
    /// that does not belong to that sub-table breaks out to the final default. Example: Defensive,
    /// Ingriville and INGRIVILLE_HISTORY_MISSION_ONE match no defensive case and return
    /// Achievement_Zombie_Hunter.
    /// </summary>
    public static TRANSLATABLE_TERMS getNameMission(MissionProperties.GameModeType mode, MissionProperties.GameMapType map
            , MissionProperties.MissionTypes mission) {
        switch (mode) {
            case MissionProperties.GameModeType.History:
                switch (map) {
                    case MissionProperties.GameMapType.Ingriville:
                        // Each History mission on Ingriville has its own name term, in the same
                        // order as the enumeration values.
                        switch (mission) {
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE:
                                return TRANSLATABLE_TERMS.Ingriville_mission_one_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_TWO:
                                return TRANSLATABLE_TERMS.Ingriville_mission_two_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_THREE:
                                return TRANSLATABLE_TERMS.Ingriville_mission_three_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FOUR:
                                return TRANSLATABLE_TERMS.Ingriville_mission_four_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FIVE:
                                return TRANSLATABLE_TERMS.Ingriville_mission_five_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_SIX:
                                return TRANSLATABLE_TERMS.Ingriville_mission_six_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_SEVEN:
                                return TRANSLATABLE_TERMS.Ingriville_mission_seven_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_EIGHT:
                                return TRANSLATABLE_TERMS.Ingriville_mission_eight_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_NINE:
                                return TRANSLATABLE_TERMS.Ingriville_mission_nine_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_TEN:
                                return TRANSLATABLE_TERMS.Ingriville_mission_ten_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_ELEVEN:
                                return TRANSLATABLE_TERMS.Ingriville_mission_eleven_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_TWELVE:
                                return TRANSLATABLE_TERMS.Ingriville_mission_twelve_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_THIRTEEN:
                                return TRANSLATABLE_TERMS.Ingriville_mission_thirteen_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FOURTEEN:
                                return TRANSLATABLE_TERMS.Ingriville_mission_fourteen_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FIFTEEN:
                                return TRANSLATABLE_TERMS.Ingriville_mission_fifteen_name;
                        }
                        // INGRIVILLE_TUTORIAL and defensive missions have no case here, so they
                        // leave through this break to the default term.
                        break;
                    case MissionProperties.GameMapType.Big_Rocke:
                        // Every mission on Big_Rocke gets this term, whatever the mission value
                        // is.
                        return TRANSLATABLE_TERMS.Achievement_Zombie_Hunter;
                }
                break;
            case MissionProperties.GameModeType.Defensive:
                switch (map) {
                    case MissionProperties.GameMapType.Ingriville:
                        // Defensive terms use a separate set with "defensive" in their names, so
                        // the same ordinal gives a different term than in History mode.
                        switch (mission) {
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_ONE:
                                return TRANSLATABLE_TERMS.Ingriville_defensive_mission_one_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_TWO:
                                return TRANSLATABLE_TERMS.Ingriville_defensive_mission_two_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_THREE:
                                return TRANSLATABLE_TERMS.Ingriville_defensive_mission_three_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_FOUR:
                                return TRANSLATABLE_TERMS.Ingriville_defensive_mission_four_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_FIVE:
                                return TRANSLATABLE_TERMS.Ingriville_defensive_mission_five_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_SIX:
                                return TRANSLATABLE_TERMS.Ingriville_defensive_mission_six_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_SEVEN:
                                return TRANSLATABLE_TERMS.Ingriville_defensive_mission_seven_name;
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_EIGHT:
                                return TRANSLATABLE_TERMS.Ingriville_defensive_mission_eight_name;
                        }
                        // History missions passed with Defensive mode also fall out here to the
                        // default.
                        break;
                    case MissionProperties.GameMapType.Big_Rocke:
                        // As in History mode, Big_Rocke returns this one term for any mission.
                        return TRANSLATABLE_TERMS.Achievement_Zombie_Hunter;
                }
                break;
        }
        // Shared fallback for any pair or mission without its own case, so callers always get a
        // term, never an error.
        return TRANSLATABLE_TERMS.Achievement_Zombie_Hunter;
    }

    /// <summary>
    /// Returns a fixed string key per mission. Defensive keys are numbered from 1 to 8, while
    /// History keys spell the number out. Pairs without a case, including any Big_Rocke request,
    /// return String.Empty, so callers can test for that.
    /// </summary>
    public static string getMissionName(MissionProperties.GameModeType mode, MissionProperties.GameMapType map
            , MissionProperties.MissionTypes mission) {
        switch (mode) {
            case MissionProperties.GameModeType.Defensive:
                switch (map) {
                    case MissionProperties.GameMapType.Ingriville:
                        switch (mission) {
                            // Defensive keys follow "defensive_mission_" plus the mission's
                            // position from 1 to 8.
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_ONE:
                                return "defensive_mission_1";
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_TWO:
                                return "defensive_mission_2";
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_THREE:
                                return "defensive_mission_3";
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_FOUR:
                                return "defensive_mission_4";
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_FIVE:
                                return "defensive_mission_5";
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_SIX:
                                return "defensive_mission_6";
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_SEVEN:
                                return "defensive_mission_7";
                            case MissionProperties.MissionTypes.INGRIVILLE_DEFENSIVE_MISSION_EIGHT:
                                return "defensive_mission_8";
                        }
                        // A History mission paired with Defensive mode matches no case and ends
                        // with String.Empty.
                        break;
                }
                break;
            case MissionProperties.GameModeType.History:
                switch (map) {
                    case MissionProperties.GameMapType.Ingriville:
                        switch (mission) {
                            // History keys use "ingriville_episode_" plus the spelled-out number.
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE:
                                return "ingriville_episode_one";
                        case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_TWO:
                                return "ingriville_episode_two";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_THREE:
                                return "ingriville_episode_three";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FOUR:
                                return "ingriville_episode_four";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FIVE:
                                return "ingriville_episode_five";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_SIX:
                                return "ingriville_episode_six";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_SEVEN:
                                return "ingriville_episode_seven";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_EIGHT:
                                return "ingriville_episode_eight";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_NINE:
                                return "ingriville_episode_nine";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_TEN:
                                return "ingriville_episode_ten";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_ELEVEN:
                                return "ingriville_episode_eleven";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_TWELVE:
                                return "ingriville_episode_twelve";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_THIRTEEN:
                                return "ingriville_episode_thirteen";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FOURTEEN:
                                return "ingriville_episode_fourteen";
                            case MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_FIFTEEN:
                                return "ingriville_episode_fifteen";
                            // Only this method handles the tutorial value; getNameMission gives it
                            // the default term.
                            case MissionProperties.MissionTypes.INGRIVILLE_TUTORIAL:
                                return "tutorial_scene";
                        }
                        break;
                }
                break;
        }
        // Also reached for History mode with a defensive mission value.
        return String.Empty;
    }

}
