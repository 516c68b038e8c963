/*
 * These tests check how achievements are validated when a round ends, and how the achievements
 * screen and stats page show saved progress. SavedProgress writes a profile and a validated
 * container the way a finished round leaves them. DropCache clears SGBD's static data, so the next
 * recovery has to load from storage. The validator tests take one validator per tier through
 * Validation.getInstanceValidator and give it fresh profiles or containers. The screen tests build
 * the menu in code with AchievementsScreen, step it with Engine.Frame, and read back texts, button
 * states and saved profile values. Every chain's tiers are taken as consecutive enum values, so
 * first + i is tier i.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using GALRORAProfile;
using ObvoZa;
using ObvoZaPersist;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Validation = ObvoZaPersist.AchievementController;

// J11 (achievement validation) and J12 (achievements screen and stats page).
public class AchievementTests : GameTest
{
    /// <summary>
    /// J11 expects this key to appear as a &lt;key&gt; entry in the metadata string saved under
    /// galrora.MetaData.meta.data once the container has been saved.
    /// </summary>
    const string ContainerKey = "galrora.Achievement.achievement.container.data";

    /// <summary>
    /// These are the scene statistics handed to each round-end validation here. The first value is
    /// 100 and every other value is zero, and each call gets the same values.
    /// </summary>
    static SceneStats RoundStats() => new SceneStats(100f, 0f, 0f, 0, 0, 0, 0, 0, 0f, 0f, 0, 0f);

    static void DropCache()
    {
        // This sets SGBD's private static field named data to null through reflection. The
        // recovery that follows then cannot use the object already held there.
        typeof(SGBD).GetField("data", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    // A profile with these counters and the tiers they reach, saved as a finished round leaves them.
    static void SavedProgress(int kills, int coins)
    {
        // The profile is recovered, not created, so the kills and coins add to whatever it already
        // holds.
        UserProfile profile = UserProfile.recoveryIndexedData();
        profile.sumCountDeadZoobies(kills);
        profile.sumCountGoldCoins(coins);
        AchievementContainer container = AchievementContainer.recoveryIndexedData();
        // Validation runs on the updated counters before either object is saved, so the stored
        // container holds every tier those counters reach.
        Validation.validateNewAchievements(profile, RoundStats(), container);
        AchievementContainer.saveIndexedData(container, false);
        UserProfile.saveIndexedData(profile, false);
    }

    [Fact]
    public void J11_RoundEndValidationAddsEachReachedTierOnceAndSavesIt()
    {
        UserProfile profile = UserProfile.recoveryIndexedData();
        profile.sumCountDeadZoobies(60);   // 60 kills, no death: KD 60, no bullets counted
        profile.sumCountGoldCoins(30);
        AchievementContainer container = AchievementContainer.recoveryIndexedData();

        // The byte returned is the number of tiers added in this pass. The assert below compares
        // it with the eight listed.
        byte added = Validation.validateNewAchievements(profile, RoundStats(), container);
        AchievementContainer.saveIndexedData(container, false);
        // SGBD.saveData writes the metadata string that the key check reads.
        SGBD.saveData();

        // 7 of the 57 others = 12.3 %: Conqueror I (8 %) comes in the same pass, II (22 %) not.
        AchievementClassEnum[] expected = {
            AchievementClassEnum.ZOMBIES_HUNTER_I, AchievementClassEnum.ZOMBIES_HUNTER_II,
            AchievementClassEnum.COIN_COLLECTOR_I, AchievementClassEnum.HABILITY_PLAYER_I,
            AchievementClassEnum.PROFESSIONAL_KILLER_I, AchievementClassEnum.PROFESSIONAL_KILLER_II,
            AchievementClassEnum.PROFESSIONAL_KILLER_III, AchievementClassEnum.CONQUEROR_I };
        Assert.Equal(expected.Length, added);
        // The arrays are compared in order, so the container's keys must come out in the same
        // order as expected.
        Assert.Equal(expected, new List<AchievementClassEnum>(container.getAchievementsSearch().Keys).ToArray());
        Assert.Contains("<key>" + ContainerKey + "</key>", PlayerPrefs.GetString("galrora.MetaData.meta.data"));

        // The container is reloaded after the cache is dropped, which proves the tiers were stored
        // and not just kept in memory.
        DropCache();
        AchievementContainer back = AchievementContainer.recoveryIndexedData();
        Assert.Equal(expected.Length, back.getCountComplete());
        foreach (AchievementClassEnum type in expected)
            Assert.False(back.getAchievementsSearch()[type].applied);
        // A second pass over the same profile adds nothing, because each tier goes into the
        // container only once.
        Assert.Equal(0, Validation.validateNewAchievements(profile, RoundStats(), back));
    }

    // The chains that count one profile figure: every tier unlocks at its threshold and not one
    // below, its progress is 1 there, its requirement names the number, rewards rise tier by tier.
    [Fact]
    public void EachChainUnlocksEveryTierAtItsThreshold()
    {
        // Each entry gives the chain's first tier, a setter that puts a value into the profile
        // figure the chain counts, and one threshold per tier. The Professional Killer setter
        // gives 2n kills against 2 deaths, so the ratio is n. For example, n = 5 gives 10 kills
        // and 2 deaths, and at − 1 = 4 gives 8 against 2.
        var chains = new (AchievementClassEnum first, Action<UserProfile, int> set, int[] thresholds)[] {
            (AchievementClassEnum.ZOMBIES_HUNTER_I, (p, n) => p.countDeadZoobies = n, new[] { 1, 50, 200, 500, 1500, 4000, 10000, 25000, 50000, 100000 }),
            (AchievementClassEnum.COIN_COLLECTOR_I, (p, n) => p.countGoldCoins = n, new[] { 25, 100, 300, 750, 2000, 5000 }),
            (AchievementClassEnum.MAGNATE_I, (p, n) => p.accumulatedGold = n, new[] { 10000, 50000, 150000, 400000, 1000000, 2500000 }),
            (AchievementClassEnum.EXPLORER_I, (p, n) => p.countItemsFound = n, new[] { 5, 20, 50, 120, 300, 700 }),
            (AchievementClassEnum.PROFESSIONAL_KILLER_I, (p, n) => { p.countDeadZoobies = n * 2; p.countIDead = 2; }, new[] { 5, 15, 40, 100, 250, 500 }),
            (AchievementClassEnum.HERO_OF_WAR_I, (p, n) => p.countScoreMedals = n, new[] { 30, 120, 330, 1150, 2850, 8400 }),
            (AchievementClassEnum.FREQUENT_PLAYER_I, (p, n) => p.timePlayed = n, new[] { 60, 1200, 3600, 14400, 32400, 72000 }),
        };
        AchievementContainer container = AchievementContainer.recoveryIndexedData();
        foreach (var chain in chains)
        {
            float lastGold = 0, lastScore = 0;
            for (int tier = 0; tier < chain.thresholds.Length; tier++)
            {
                AchievementClassEnum type = chain.first + tier;
                int at = chain.thresholds[tier];
                AchievementValidateBase v = Validation.getInstanceValidator(type);
                // Each tier gets a new, initialized profile, so a value set for an earlier tier
                // cannot carry over.
                UserProfile profile = new UserProfile();
                profile.initialize();

                // One below the threshold must fail and report progress under 1. For example,
                // Zombie Hunter II is checked at 49 kills and then at 50.
                chain.set(profile, at - 1);
                // The scene statistics are null here, so these validators must decide from the
                // profile and container alone.
                Assert.False(v.doValidate(profile, null, container), type + " below " + at);
                Assert.True(v.getPercentageAchievement(profile, container) < 1f, type.ToString());
                chain.set(profile, at);
                Assert.True(v.doValidate(profile, null, container), type + " at " + at);
                Assert.Equal(1f, v.getPercentageAchievement(profile, container), 4);
                // Frequent Player is left out of the text check. For the other chains, the
                // requirement text must show the threshold as a separate word, such as " 50 ".
                if (chain.first != AchievementClassEnum.FREQUENT_PLAYER_I)
                    Assert.Contains(" " + at + " ", v.getRequirements());
                Assert.True(v.rewardGold > lastGold && v.rewardScore > lastScore, type + " reward");
                lastGold = v.rewardGold;
                lastScore = v.rewardScore;
            }
        }
    }

    [Fact]
    public void SkilledPlayerNeedsTheKillsAndAtMostTheBulletsPerZombie()
    {
        int[] kills = { 50, 200, 500, 1500, 4000, 10000 };
        int[] bulletsPerZombie = { 10, 8, 6, 5, 4, 3 };
        AchievementContainer container = AchievementContainer.recoveryIndexedData();
        for (int tier = 0; tier < kills.Length; tier++)
        {
            AchievementValidateBase v = Validation.getInstanceValidator(AchievementClassEnum.HABILITY_PLAYER_I + tier);
            UserProfile profile = new UserProfile();
            profile.initialize();
            profile.countDeadZoobies = kills[tier];
            profile.countBulletsFired = kills[tier] * bulletsPerZombie[tier];
            Assert.True(v.doValidate(profile, null, container));
            Assert.Equal(1f, v.getPercentageAchievement(profile, container), 4);

            // One extra bullet puts the ratio just over the limit, so the tier fails and progress
            // drops below 1.
            profile.countBulletsFired++;
            Assert.False(v.doValidate(profile, null, container));
            Assert.True(v.getPercentageAchievement(profile, container) < 1f);

            // With one kill short and one bullet per kill, the ratio is well inside the limit. The
            // kill count alone fails the tier, and the missing text names the single zombie.
            profile.countDeadZoobies = kills[tier] - 1;
            profile.countBulletsFired = profile.countDeadZoobies;
            Assert.False(v.doValidate(profile, null, container));
            Assert.Equal(T(TRANSLATABLE_TERMS.Missing) + " 1 " + T(TRANSLATABLE_TERMS.Zombies), v.getMissingRequirements(profile, container));
        }
    }

    // Conqueror counts the earned achievements against the 57 others.
    [Fact]
    public void ConquerorTiersFollowThePercentageOfEarnedAchievements()
    {
        int[] percent = { 8, 22, 38, 55, 80, 100 };
        for (int tier = 0; tier < percent.Length; tier++)
        {
            // This rounds up to the count of achievements that reaches the percentage. For
            // example, 8 × 57 / 100 = 4.56 gives 5, 22 gives 12.54 → 13, and 100 gives 57.
            int needed = (int)Math.Ceiling(percent[tier] * 57 / 100.0);
            AchievementValidateBase v = Validation.getInstanceValidator(AchievementClassEnum.CONQUEROR_I + tier);
            // Each tier starts from a freshly recovered container, so the completion counts of
            // earlier tiers do not add up.
            AchievementContainer container = AchievementContainer.recoveryIndexedData();
            // This stops one completion short of needed, so the validation just below has to fail.
            for (int i = 1; i < needed; i++) container.incCountComplete();
            // The profile and statistics are both null, so Conqueror reads only the container's
            // completion count.
            Assert.False(v.doValidate(null, null, container), "tier " + (tier + 1));
            container.incCountComplete();
            // The percentage is count × 100 / 57. For example, 5 completions give 8.77 %, just
            // above tier I's 8 %.
            Assert.Equal(needed * 100f / 57f, container.getPercentCompleteAchievement(), 3);
            Assert.True(v.doValidate(null, null, container), "tier " + (tier + 1));
            // The requirement text must carry the tier's percentage followed by "% ", such as "
            // 22% ".
            Assert.Contains(" " + percent[tier] + "% ", v.getRequirements());
        }
    }

    // ---- J12: the achievements screen as its scene holds it ----

    static GameObject Child(GameObject parent, string name)
    {
        // SetParent with false keeps the new object's local position, rotation and scale as they
        // are. The child is inactive while its parent is, which AchievementsScreen relies on.
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    /// <summary>
    /// This creates a named child that holds one component of type T and returns that component.
    /// </summary>
    static T Ui<T>(GameObject parent, string name) where T : Component => Child(parent, name).AddComponent<T>();

    static Button Arrow(GameObject parent, string name)
    {
        // The Image is added before the Button, so the Button has a graphic on its object. The
        // carousel test reads it through Button.image.
        GameObject go = Child(parent, name);
        go.AddComponent<Image>();
        return go.AddComponent<Button>();
    }

    /// <summary>
    /// This builds one carousel card with every field of its AchievementController set. The tiers
    /// are the values first to first + tiers − 1. The card gets a RectTransform, whose position the
    /// carousel test reads, and a DragObject that the list moves.
    /// </summary>
    static AchievementController Card(GameObject list, string name, AchievementClassEnum first, int tiers)
    {
        GameObject card = Child(list, name);
        card.AddComponent<RectTransform>();
        card.AddComponent<DragObject>();
        AchievementController c = card.AddComponent<AchievementController>();
        c.achievementLevels = new AchievementClassEnum[tiers];
        for (int i = 0; i < tiers; i++) c.achievementLevels[i] = first + i;
        c.nameAcheivementText = Ui<Text>(card, "Name");
        c.missingRequirementText = Ui<Text>(card, "Missing");
        c.requirementText = Ui<Text>(card, "Requirement");
        GameObject rewards = Child(Child(card, "Rewards"), "Row");
        c.rewardGoldText = Ui<Text>(rewards, "Gold");
        c.rewardScoreText = Ui<Text>(rewards, "Score");
        c.rewardtext = Ui<Text>(card, "RewardLabel");
        c.completedImage = Ui<Image>(card, "Completed");
        c.getRewardButton = Arrow(card, "GetReward");
        c.finishedTag = Child(card, "Finished");
        c.progressBarAchievement = Ui<ProgressBar>(card, "Progress");
        // The progress bar needs its own bar Image and percentage Text. J12 reads the percentage,
        // for example "40.0%".
        c.progressBarAchievement.progress_bar = Ui<Image>(c.progressBarAchievement.gameObject, "Bar");
        c.progressBarAchievement.progress_bar.rectTransform.sizeDelta = new Vector2(200, 20);
        c.progressBarAchievement.progress_text = Ui<Text>(c.progressBarAchievement.gameObject, "Percent");
        return c;
    }

    /// <summary>
    /// This holds the parts of the built menu that the tests drive or read.
    /// </summary>
    class Menu
    {
        public GameObject root;
        public AchievementController hunter, coins;
        public DragObjectsList list;
        public NewAchievementNotification badge;
        public SubMenuController subMenu;
        public StatsManager stats;
    }

    // The loader, two chain cards in the carousel, the badge, the tabs and the stats page; the whole
    // tree is switched on at once, as a scene's objects wake after their fields are set.
    static Menu AchievementsScreen()
    {
        Menu s = new Menu();
        s.root = new GameObject("AchievementMenu");
        s.root.SetActive(false);
        // The loader is created first in the tree, beside the cards that show profile data.
        Child(s.root, "Loader").AddComponent<UserProfilerLoader>();

        GameObject listGo = Child(s.root, "AllAchievements");
        s.list = listGo.AddComponent<DragObjectsList>();
        s.hunter = Card(listGo, "ZombieHunter", AchievementClassEnum.ZOMBIES_HUNTER_I, 10);
        s.coins = Card(listGo, "CoinCollector", AchievementClassEnum.COIN_COLLECTOR_I, 6);
        // The order of this array is the carousel order: Zombie Hunter first, then Coin Collector.
        s.list.objects = new[] { s.hunter.GetComponent<DragObject>(), s.coins.GetComponent<DragObject>() };
        // The hide points sit at x = −800 and +800. The carousel test expects a card moved off to
        // the left to end at −800 and the centred card at 0.
        s.list.leftHide = Ui<RectTransform>(s.root, "Left");
        s.list.leftHide.anchoredPosition3D = new Vector3(-800, 0, 0);
        s.list.rightHide = Ui<RectTransform>(s.root, "Right");
        s.list.rightHide.anchoredPosition3D = new Vector3(800, 0, 0);
        s.list.centerSelected = Ui<RectTransform>(s.root, "Center");
        s.list.nextButton = Arrow(s.root, "Next");
        s.list.previousButton = Arrow(s.root, "Previous");

        // The updater is given both cards.
        Child(s.root, "Updater").AddComponent<AchievementUpdatedManager>().controllers = new[] { s.hunter, s.coins };

        GameObject badge = Child(s.root, "NewBadge");
        badge.AddComponent<Image>();
        s.badge = badge.AddComponent<NewAchievementNotification>();
        // The badge's scale moves between 1 and 1.2. J12 only checks that the scale has changed
        // while a reward waits.
        s.badge.minScale = Vector3.one;
        s.badge.maxScale = new Vector3(1.2f, 1.2f, 1.2f);

        GameObject statsMenu = Child(s.root, "Stats");
        s.stats = statsMenu.AddComponent<StatsManager>();
        // Every public Text field of StatsManager gets a child named after it, so fields such as
        // killedZombies and kd exist without being listed one by one.
        foreach (FieldInfo f in typeof(StatsManager).GetFields())
            if (f.FieldType == typeof(Text)) f.SetValue(s.stats, Ui<Text>(statsMenu, f.Name));
        s.stats.slider = Child(statsMenu, "Slider").AddComponent<SliderMenuManager>();
        s.stats.slider.menuTranslate = Ui<RectTransform>(s.stats.slider.gameObject, "Content");
        s.stats.slider.menuArea = Ui<RectTransform>(s.stats.slider.gameObject, "Area");
        s.stats.slider.menuArea.sizeDelta = new Vector2(300, 400);
        s.stats.slider.scroll = Ui<Scrollbar>(s.stats.slider.gameObject, "Scrollbar");

        s.subMenu = Child(s.root, "SubMenu").AddComponent<SubMenuController>();
        s.subMenu.achievementImg = Ui<Image>(s.root, "AchievementTab");
        s.subMenu.statsImg = Ui<Image>(s.root, "StatsTab");
        s.subMenu.pressButtonColor = Color.white;
        s.subMenu.unpressButtonColor = Color.gray;
        s.subMenu.achievementDrag = s.list;
        // The tabs switch between the stats page and the carousel. The sub-menu is also given the
        // arrows and the card list, so the stats test can check that the next arrow is hidden
        // there.
        s.subMenu.statsMenu = statsMenu;
        s.subMenu.nextButton = s.list.nextButton.gameObject;
        s.subMenu.previousButton = s.list.previousButton.gameObject;
        s.subMenu.allAchievments = listGo;

        // After the tree is switched on, one Engine.Frame runs before the caller reads any field.
        s.root.SetActive(true);
        Engine.Frame();
        return s;
    }

    static GameDialog OpenDialog(DIALOG_TYPE type)
    {
        // This returns the first open dialog of the given type, or null. Tests use the null to
        // show that a dialog has closed.
        foreach (GameDialog d in UnityEngine.Object.FindObjectsOfType<GameDialog>())
            if (d.whoIAM() == type) return d;
        return null;
    }

    [Fact]
    public void J12_CardsShowProgressAndClaimingPaysTheRewardOnce()
    {
        SavedProgress(1, 10);   // Zombie Hunter I earned; Coin Collector I at 10 of 25
        Menu s = AchievementsScreen();

        Assert.Equal(T(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " I", s.hunter.nameAcheivementText.text);
        Assert.True(s.hunter.getRewardVisibility());
        Assert.True(s.hunter.completedImage.enabled);
        Assert.False(s.hunter.missingRequirementText.enabled);
        Assert.Equal(T(TRANSLATABLE_TERMS.Achievement_Coin_Collector) + " I", s.coins.nameAcheivementText.text);
        Assert.Equal(T(TRANSLATABLE_TERMS.Missing) + " 15 " + T(TRANSLATABLE_TERMS.Coins), s.coins.missingRequirementText.text);
        Assert.True(s.coins.missingRequirementText.enabled);
        // 10 of 25 is 0.4, shown with one decimal as "40.0%". The reward button stays inactive.
        Assert.Equal("40.0%", s.coins.progressBarAchievement.progress_text.text);
        Assert.False(s.coins.getRewardButton.interactable);

        Vector3 before = s.badge.transform.localScale;   // a reward waits: the badge pulses
        // Five frames let the pulse change the badge's scale.
        Engine.Frames(5);
        Assert.True(s.badge.GetComponent<Image>().enabled);
        Assert.NotEqual(before, s.badge.transform.localScale);

        // Claiming opens a notification that names the gold reward. It must be closed before the
        // second claim is made.
        s.hunter.applyRewardAchievement();
        Engine.Frame();
        GameDialog told = OpenDialog(DIALOG_TYPE.Notification);
        Assert.Contains("700", told.dialogText.text);
        told.onClickButton1();
        s.hunter.applyRewardAchievement();   // the card has moved on to tier II: nothing to claim
        Engine.Frames(2);

        UserProfile profile = UserProfile.recoveryIndexedData();
        // One claim leaves 700 gold and 900 score. The second call after the card moved on adds
        // nothing.
        Assert.Equal(700L, profile.getGold());
        Assert.Equal(900L, profile.getScore());
        Assert.True(AchievementContainer.recoveryIndexedData().getAchievementsSearch()[AchievementClassEnum.ZOMBIES_HUNTER_I].applied);
        Assert.Equal(T(TRANSLATABLE_TERMS.Achievement_Zombie_Hunter) + " II", s.hunter.nameAcheivementText.text);
        Assert.False(s.hunter.getRewardVisibility());
        Assert.False(s.badge.GetComponent<Image>().enabled);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void CarouselMovesAndHidesTheArrowAtEachEnd()
    {
        Menu s = AchievementsScreen();
        // On the first card, the previous arrow is shown but not interactable, while the next
        // arrow's image is on.
        Assert.False(s.list.previousButton.interactable);
        Assert.True(s.list.nextButton.image.enabled);

        s.list.nextButtonClick();
        // Thirty frames give the slide time to reach its end positions.
        Engine.Frames(30);

        Assert.Equal(-800f, s.hunter.GetComponent<RectTransform>().anchoredPosition3D.x);
        Assert.Equal(0f, s.coins.GetComponent<RectTransform>().anchoredPosition3D.x);
        // The two ends are marked in different ways. On the last card the next arrow's image is
        // off, and the previous arrow becomes interactable.
        Assert.False(s.list.nextButton.image.enabled);
        Assert.True(s.list.previousButton.interactable);
        // Pressing next on the last card must leave Coin Collector centred at x = 0.
        s.list.nextButtonClick();   // already at the end
        Engine.Frames(30);
        Assert.Equal(0f, s.coins.GetComponent<RectTransform>().anchoredPosition3D.x);
    }

    [Fact]
    public void StatsPageCountsWeaponsMissionsAndKills()
    {
        SavedProgress(12, 3);
        UserProfile profile = UserProfile.recoveryIndexedData();
        // Deaths are set after the validation, so KD shows 12 / 4 = 3.
        profile.countIDead = 4;
        profile.sumGold(250L);
        UserProfile.saveIndexedData(profile, false);
        // Two weapons are saved, so the weapon count is "2".
        Fenvario.WeaponData.SAVE_WEAPON_DATA(new Fenvario.WeaponData(30, WEAPON_TYPE.Secundary, WEAPON_NAMES.Beretta), false);
        Fenvario.WeaponData.SAVE_WEAPON_DATA(new Fenvario.WeaponData(0, WEAPON_TYPE.White, WEAPON_NAMES.Faca), false);
        MissionProperties.MissionStats mission = MissionProperties.MissionStats.loadMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE);
        // One mission is concluded with its first secondary objective, so both quest counts show
        // "1".
        mission.concludedMission();
        mission.concludedSecundaryObjective(0);
        MissionProperties.MissionStats.saveMissionStats(MissionProperties.MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE, mission, false);
        Menu s = AchievementsScreen();

        // After both sub-menu calls, the stats page must be active and the carousel's next arrow
        // inactive.
        s.subMenu.statsButtonPress();
        s.subMenu.onClickAchievmentMainMenuButton();

        Assert.True(s.stats.gameObject.activeSelf);
        Assert.False(s.list.nextButton.gameObject.activeSelf);
        Assert.Equal("12", s.stats.killedZombies.text);
        Assert.Equal("3", s.stats.kd.text);
        Assert.Equal("4", s.stats.profileDeaths.text);
        Assert.Equal(UtilsClass.formatFloat(250f), s.stats.actualGold.text);
        Assert.Equal("2", s.stats.countWeapon.text);
        Assert.Equal("1", s.stats.completedQuests.text);
        Assert.Equal("1", s.stats.completedSecondary.text);
        Assert.Equal("3", s.stats.collectedCoins.text);
        Assert.Equal("2", s.stats.completedAchievements.text);   // Zombie Hunter I, Professional Killer I
    }
}
