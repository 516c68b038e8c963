/*
 * Plays a built round of Ingriville mission one through its objectives and result dialog. It
 * checks the gold and score paid, what MissionStats saves, and what the result and objectives
 * dialogs show. BuildMission passes Round.Build a level callback that adds MissionObjectives with
 * one primary objective, one secondary objective and a kill check. FinishAndSkipResult ends the
 * round, skips the result and waits 2 s, so the saved stats can be read. Tests set round stats
 * such as dead zombies or gold directly, then step time and compare the outcome.
 */
using MissionProperties;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ObjectivesTests : GameTest
{
    /// <summary>
    /// This is the mission whose saved stats the tests store before a round and read after it.
    /// </summary>
    const MissionTypes Mission = MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE;

    // A round of mission one with its objectives: one secondary (kill 3 zombies, 50 gold, 20 score),
    // mission reward 100 gold, stars counted from gold at 0.01 a coin and 1 a secondary objective.
    static Round BuildMission(out MissionObjectives objectives)
    {
        // The out parameter cannot be used inside a lambda, so the callback writes this local and
        // objectives takes it once Build returns, by when the callback has run.
        MissionObjectives found = null;
        Round r = Round.Build(mission: Mission, level: root =>
        {
            found = UiTest.Child(root, "Objectives").AddComponent<MissionObjectives>();
            found.primaryObjective = new[] { TRANSLATABLE_TERMS.Ingriville_mission_one_name };
            found.showPrimaryObjective = new[] { true };
            found.secundaryObjective = new[] { TRANSLATABLE_TERMS.Ingriville_mission_two_name };
            found.rewardGoldSecundaryObjective = new[] { 50 };
            found.rewardScoreSecundaryObjective = new[] { 20 };
            found.missionGoldReward = 100;
            found.coeficientGold = 0.01f;
            found.coeficientObjectives = 1f;
            KilledZombiesObjectiveCheck kills = found.gameObject.AddComponent<KilledZombiesObjectiveCheck>();
            // Three kills complete the secondary objective, which is worth the 50 gold and 20
            // score set above.
            kills.countZombie = 3;
        });
        objectives = found;
        // One frame lets the newly built round and objectives start before a test acts.
        Engine.Frame();
        return r;
    }

    static ResultDialogManager FinishAndSkipResult(Round r)
    {
        // finalizeScene brings up the ResultDialogManager, and skip() is called a frame later. The
        // 2 s wait lets the result finish before the saved stats are read.
        r.scene.finalizeScene();
        ResultDialogManager result = Round.Find<ResultDialogManager>();
        Engine.Frame();
        result.skip();
        Round.Seconds(2f);
        return result;
    }

    [Fact]
    public void J26_ObjectivesAndResults_RewardsPaidOnceStarsCountedAndSaved()
    {
        Round r = BuildMission(out MissionObjectives objectives);
        // Three dead zombies meet the kill check, so within the second the 50 gold and 20 score
        // are paid and the completion banner is up.
        r.Stats.countDeadZoobies = 3;
        Round.Seconds(1.1f);                                // checked once a second
        Assert.Equal(50f, r.Stats.gold);
        Assert.Equal(20f, r.Stats.score);
        Assert.NotNull(Round.Find<FinishedObjectiveManager>());
        Assert.True(r.scene.isPaused());                    // the banner pauses the round

        // finishedMission adds the 100 gold mission reward, 50 + 100 = 150, and a first conclusion
        // sets FIRST_COMPLETED.
        objectives.finishedMission();
        Assert.Equal(150f, r.Stats.gold);
        Assert.Equal(MissionObjectives.STATE_MISSION_ELEMENTS.FIRST_COMPLETED, objectives.getMissionState());

        ResultDialogManager result = FinishAndSkipResult(r);
        // The result shows the same 150 gold. The save marks both the mission and secondary
        // objective 0 concluded.
        Assert.Equal(UtilsClass.formatFloat(150f), result.infoController.goldText.text);
        Assert.True(result.continueButton.gameObject.activeSelf);
        MissionStats saved = MissionStats.loadMissionStats(Mission);
        Assert.True(saved.isConcluded());
        Assert.True(saved.isConcludedSecundaryObjective(0));
        Assert.Equal(2, saved.getHighPontuation());         // 2 + 150 x 0.01 + 1 = 4.5
        // Continue leads back to mission_scene.
        result.continueAction();
        Engine.Frame();
        Assert.Equal("mission_scene", SceneManager.GetActiveScene().name);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void RewardVideoInTheResultAddsItsGold()
    {
        ResultDialogManager result = FinishAndSkipResult(BuildMission(out _));
        // The video under the result pays 500 gold. The result's gold text, its "+500" line and
        // the stored profile all reflect it.
        RewardVideoManager video = result.GetComponentInChildren<RewardVideoManager>();   // shown with the stars
        // The profile gold is read before the video, so the +500 is measured against it.
        long gold = GALRORAProfile.UserProfile.recoveryData().gold;
        video.playRewardVideo();
        Assert.Equal(UtilsClass.formatFloat(500f), result.infoController.goldText.text);
        Assert.Equal("+" + UtilsClass.formatFloat(500), result.infoController.rewardVideoText.text);
        Assert.Equal(gold + 500, GALRORAProfile.UserProfile.recoveryData().gold);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ReplayPaysNoRewardAgain()
    {
        // Mission and secondary objective 0 are saved as concluded before the round. The same
        // kills and finish then pay nothing: gold stays 0, the state is COMPLETED instead of
        // FIRST_COMPLETED, and no banner shows.
        MissionStats stats = MissionStats.loadMissionStats(Mission);
        stats.concludedMission();
        stats.concludedSecundaryObjective(0);
        MissionStats.saveMissionStats(Mission, stats);
        Round r = BuildMission(out MissionObjectives objectives);
        r.Stats.countDeadZoobies = 3;
        Round.Seconds(1.1f);
        objectives.finishedMission();
        Assert.Equal(0f, r.Stats.gold);
        Assert.Equal(MissionObjectives.STATE_MISSION_ELEMENTS.COMPLETED, objectives.getMissionState());
        Assert.Null(Round.Find<FinishedObjectiveManager>());
    }

    /// <summary>
    /// Only gold varies across rows. With coeficientGold 0.01, 250 gold weighs 2.5 and 800 weighs
    /// 8, and each row pins the star count stored as the high mark.
    /// </summary>
    [Theory]
    [InlineData(0f, 1)]
    [InlineData(250f, 2)]
    [InlineData(450f, 3)]
    [InlineData(650f, 4)]
    [InlineData(800f, 5)]
    public void StarsFollowTheMissionCoefficients(float gold, int stars)
    {
        Round r = BuildMission(out _);
        r.Stats.gold = gold;                                // 2 + gold x 0.01
        FinishAndSkipResult(r);
        Assert.Equal(stars, MissionStats.loadMissionStats(Mission).getHighPontuation());
    }

    [Fact]
    public void DeathGivesNoStarsAndTheFailTag()
    {
        Round r = BuildMission(out _);
        // The 800 gold that gives five stars in the rows above gives none when the round saves as
        // DEAD. The result then shows the Fail tag with the good star hidden.
        r.Stats.gold = 800f;
        r.scene.saveMode = SceneController.SAVE_MODE.DEAD;
        ResultDialogManager result = FinishAndSkipResult(r);
        Assert.Equal(0, MissionStats.loadMissionStats(Mission).getHighPontuation());
        Assert.Equal(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Fail), result.pointController.tagLevelText.text);
        Assert.False(result.pointController.starGood.gameObject.activeSelf);
    }

    [Fact]
    public void ItemActiveObjectiveCompletesOnItsTag()
    {
        Round r = BuildMission(out MissionObjectives objectives);
        // A Door object with a BoxCollider carries the trigger. OnTriggerEnter is sent straight to
        // it with the player's collider, so no physics step is needed, and the Player tag matches
        // hitTag.
        ItemActiveObjective trigger = new GameObject("Door", typeof(BoxCollider)).AddComponent<ItemActiveObjective>();
        trigger.hitTag = "Player";
        trigger.isPrimaryObjective = true;
        trigger.gameObject.SendMessage("OnTriggerEnter", r.player.GetComponent<Collider>());
        Assert.True(objectives.getFinishedPrimaryObjectives()[0]);
    }

    [Fact]
    public void ObjectivesDialogListsThemAndPausesWhileOpen()
    {
        Round r = BuildMission(out MissionObjectives objectives);
        // Finishing secondary 0 spawns the banner. It is destroyed and the round resumed, so any
        // pause seen next comes from the objectives dialog alone.
        objectives.setFinishedSecundaryObjective(true, 0);
        Engine.Frame();
        Object.Destroy(Round.Find<FinishedObjectiveManager>().gameObject);
        Engine.Frame();
        r.scene.continueGame();                             // the banner's pause is over
        GameObject dialog = Object.Instantiate(Resources.Load<GameObject>("round/ObjectivesDialog"));
        Engine.Frame();
        ObjectivesDialogManager manager = dialog.GetComponentInChildren<ObjectivesDialogManager>();
        Assert.True(r.scene.isPaused());
        // The primary text is the translated term, and its check is off since it is unfinished.
        // Only one primary exists, so the second row is hidden, while the finished secondary shows
        // its check.
        Assert.Equal(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Ingriville_mission_one_name),
            manager.primaryObjective1.GetComponent<Text>().text);
        Assert.False(manager.checkPrimary1.activeSelf);
        Assert.False(manager.primaryObjective2.activeSelf);
        Assert.True(manager.checkSecundary1.activeSelf);

        manager.closeMe();
        Engine.Frame();
        Assert.False(r.scene.isPaused());
        // dialog == null uses Unity's overloaded equality, which is true once the object is
        // destroyed even though the C# reference is still set; Assert.Null would not see that.
        Assert.True(dialog == null);
    }

    [Fact]
    public void RestartFromResultLoadsTheMissionAgain()
    {
        Round r = BuildMission(out _);
        // restartAction on the result leads to mission_loading, the same route a mission click
        // takes.
        FinishAndSkipResult(r).restartAction();
        Engine.Frame();
        Assert.Equal("mission_loading", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void GameResultsShowTheStatsPassedByTheRound()
    {
        Round r = BuildMission(out _);
        r.Stats.score = 42f;
        // The round is finalized first. A results screen is then built inactive, gets its Text
        // before activation, and must show exactly the stats' toString().
        r.scene.finalizeScene();
        SceneStats passed = r.Stats;
        GameObject screen = new GameObject("Results");
        screen.SetActive(false);
        GameResultsHandler results = screen.AddComponent<GameResultsHandler>();
        results.results = UiTest.Ui<Text>(screen, "Text");
        screen.SetActive(true);
        Assert.Equal(passed.toString(), results.results.text);
    }
}
