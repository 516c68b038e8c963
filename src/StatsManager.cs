/*
 * Fills the statistics screen from the user profile, the achievement container, and the per-weapon
 * and per-mission records in the local store. Awake publishes a static instance that
 * SubMenuController uses to call loadStats when the stats tab opens. Start sizes the scrolling
 * slider to areaItemLength times countItems. loadStats writes each field through a format overload
 * chosen by value type: floats and ints go through UtilsClass formatting, strings are set as
 * given.
 */
using UnityEngine;
using UnityEngine.UI;
using GALRORAProfile;
using System;
using ObvoZaPersist;

public class StatsManager : MonoBehaviour {

    public Text actualScore, actualGold,totalGold,
        killedZombies, firedBullets, kd, playTime,
        countWeapon, completedQuests, completedSecondary,
        completedAchievements, collectedCoins,
        bulletPerZombie, collectedLostMedallion,
        collectedZombieSkull, collectedEmeralds,
        collectedSecretBooks, recoveryLife, searchCount,
        collectedMedals, profileLife, profileDeaths;


    public SliderMenuManager slider;
    public float areaItemLength = 40;
    /// <summary>
    /// Number of stat rows; with the defaults the slider length is 40 × 21 = 840.
    /// </summary>
    public int countItems = 21;

    public static StatsManager instance = null;

	// Use this for initialization
	void Awake () {
        instance = this;
	}

    // Use this for initialization
    void Start()
    {
        slider.setLengthMenu(areaItemLength* countItems);
    }

    public void loadStats() {
        UserProfile profile = UserProfilerLoader.instance.getUserProfile();
        AchievementContainer container = UserProfilerLoader.instance.getAchievementContainer();
        // With no profile nothing is written and the texts keep their previous content; the
        // container is used without a check.
        if (profile != null) {
            // The casts pick the float overload, so score and gold use float formatting.
            format(ref actualScore,(float)profile.score);
            format(ref actualGold, (float)profile.gold);

            format(ref totalGold, (float)profile.accumulatedGold);

            format(ref killedZombies, profile.countDeadZoobies);

            format(ref firedBullets, profile.countBulletsFired);

            // Passed as a ready string with up to three decimals, e.g. 2.5 shows "2.5".
            format(ref kd, profile.getKD().ToString("0.###"));
            // A zero time shows a fixed "00:00:00" instead of going through formatTime.
            if (profile.timePlayed > 0)
                format(ref playTime, UtilsClass.formatTime((int)profile.timePlayed, false));
            else
                format(ref playTime, "00:00:00");

            format(ref countWeapon, getCountWeapon());
            format(ref completedQuests, getCountCompletedMissions());

            format(ref completedSecondary, getCountCompletedSecundaryObjectives());

            format(ref completedAchievements, container.getCountComplete());

            format(ref collectedCoins, profile.countGoldCoins);

            format(ref collectedMedals, profile.countScoreMedals);

            format(ref bulletPerZombie, profile.getBulletsPerZombies().ToString("0.###"));


            // Each collectible count is 0 when the container has no entry for that item.
            int val = 0;
            if (container.getAchievementItemsSearch().ContainsKey(AchievementItemClassEnum.MEDALHAO_PERDIDO))
            {
                val = container.getAchievementItemsSearch()[AchievementItemClassEnum.MEDALHAO_PERDIDO].count;
            }
            format(ref collectedLostMedallion, val);

            val = 0;
            if (container.getAchievementItemsSearch().ContainsKey(AchievementItemClassEnum.CRANIO_ZUMBI))
            {
                val = container.getAchievementItemsSearch()[AchievementItemClassEnum.CRANIO_ZUMBI].count;
            }
            format(ref collectedZombieSkull, val);

            val = 0;
            if (container.getAchievementItemsSearch().ContainsKey(AchievementItemClassEnum.ESMERALDA)) {
                val = container.getAchievementItemsSearch()[AchievementItemClassEnum.ESMERALDA].count;
            }
            format(ref collectedEmeralds, val);

            val = 0;
            if (container.getAchievementItemsSearch().ContainsKey(AchievementItemClassEnum.LIVRO_SECRETO))
            {
                val = container.getAchievementItemsSearch()[AchievementItemClassEnum.LIVRO_SECRETO].count;
            }
            format(ref collectedSecretBooks, val);

            format(ref recoveryLife, (int)profile.amountLifeRecovery);

            format(ref searchCount, profile.countItemsFound);

            format(ref profileLife, (int)profile.life);

            format(ref profileDeaths, profile.countIDead);
            // Appended after formatting, so the life value reads as the formatted number followed
            // by " %".
            profileLife.text += " %";
        }
    }

    //metodos auxiliares
    private void format(ref Text t,float value){
        // The float overload formats the value through UtilsClass.formatFloat.
        t.text = UtilsClass.formatFloat(value);
    }

    private void format(ref Text t, int value)
    {
        t.text = UtilsClass.formatInt(value);
    }

    private void format(ref Text t, string value)
    {
        t.text = value;
    }

    private int getCountWeapon() {
        // A weapon counts as owned when the store has a key named after its enum value; the stored
        // content is not read.
        WEAPON_NAMES[] values = ((WEAPON_NAMES[])Enum.GetValues(typeof(WEAPON_NAMES)));

        int count = 0;
        for (int i = 0; i < values.Length; i++){
            if (SGBD.existsKey(CATEGORY_KEYS.Weapon, values[i].ToString())){
                count++;
            }
        }
        return count;
    }

    private int getCountCompletedMissions()
    {
        MissionProperties.MissionTypes[] values = ((MissionProperties.MissionTypes[])Enum.GetValues(typeof(MissionProperties.MissionTypes)));

        int count = 0;
        for (int i = 0; i < values.Length; i++)
        {
            // Loads the stats of every mission type and counts those reported concluded.
            if (MissionProperties.MissionStats.loadMissionStats(values[i]).isConcluded())
            {
                count++;
            }
        }
        return count;
    }

    private int getCountCompletedSecundaryObjectives()
    {
        MissionProperties.MissionTypes[] values = ((MissionProperties.MissionTypes[])Enum.GetValues(typeof(MissionProperties.MissionTypes)));

        int count = 0;
        for (int i = 0; i < values.Length; i++)
        {
            MissionProperties.MissionStats ms= MissionProperties.MissionStats.loadMissionStats(values[i]);
            if (ms.isConcluded()){
                // Secondary objectives add up only for concluded missions, and each entry is added
                // as a number. Example: one concluded mission with [1, 0, 1] adds 2.
                for (int j = 0; j < ms.secundaryObjectives.Length; j++) {
                    count += ms.secundaryObjectives[j];
                }
            }
        }
        return count;
    }
}
