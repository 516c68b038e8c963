/*
 * These tests drive the advertising layer through the main menu's initializer and the reward-video
 * manager, counting what Engine records: AdsShown entries by network prefix and VisibleBanners.
 * LoadProfile must come first, so that UserProfilerLoader.instance holds a profile. OpenMainMenu
 * then creates the initializer, steps a frame and takes the operations object from
 * AdvertisingFactory. Elapsed time is advanced through Engine.Frame(seconds), and the
 * lastGameFinalized and showVideoAds flags live in SGBD metadata.
 */
using System.Linq;
using GALRORAProfile;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class AdsTests : GameTest
{
    /// <summary>
    /// This counts recorded ads whose entry starts with the prefix, such as "admob-interstitial:".
    /// </summary>
    static int Count(string prefix) => Engine.AdsShown.Count(a => a.StartsWith(prefix));

    static UserProfile LoadProfile()
    {
        Make("profile", typeof(UserProfilerLoader));
        return UserProfilerLoader.instance.getUserProfile();
    }

    // The main menu's initializer, as after a finished game.
    static IADSOperations OpenMainMenu()
    {
        Make("ads", typeof(AdvertisingInitializer));
        Engine.Frame();
        return AdvertisingFactory.getInstance().getOperation();
    }

    [Fact]
    public void J20_MainMenuShowsBannerAndInterstitialAfterFinishedGame()
    {
        LoadProfile();
        SGBD.getMetadata().setLastGameFinalized(true);
        // The engine's start seed rolls 19 first: under the interstitial's 70 %.

        IADSOperations ads = OpenMainMenu();

        Assert.IsType<DefaultOperations>(ads);
        Assert.Equal(1, Engine.VisibleBanners);
        Assert.Equal(1, Count("admob-interstitial:"));
        // Showing the interstitial clears the finished-game flag.
        Assert.False(SGBD.getMetadata().getLastGameFinalized());

        // clickStore hides the banner, and showBanner brings it back.
        Object.FindObjectOfType<AdvertisingInitializer>().clickStore();
        Assert.Equal(0, Engine.VisibleBanners);
        ads.showBanner();
        Assert.Equal(1, Engine.VisibleBanners);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void InterstitialAfterFinishedGameShowsAtItsChance()
    {
        LoadProfile();
        IADSOperations ads = OpenMainMenu();

        // Each game comes 91 s after the last one, past the 90 s gap, so only the chance decides.
        // At 70 %, 200 games give about 140, and 120 to 160 leaves room for spread.
        for (int game = 0; game < 200; game++)
        {
            Engine.Frame(91f);
            SGBD.getMetadata().setLastGameFinalized(true);
            ads.showInstersticial();
        }
        Engine.Frame(91f);
        ads.showInstersticial();   // no finished game: no roll

        Assert.InRange(Count("admob-interstitial:"), 120, 160);
    }

    [Fact]
    public void InterstitialsAreAtLeast90SecondsApart()
    {
        LoadProfile();
        IADSOperations ads = OpenMainMenu();

        ads.showAleatoryInstersticial(100);
        Engine.Frame(60f);
        // At 60 s the second call is too soon after the first. The 31 s added next makes the gap
        // 91 s, so the third call shows.
        ads.showAleatoryInstersticial(100);
        Assert.Equal(1, Count("admob-interstitial:"));

        Engine.Frame(31f);
        ads.showAleatoryInstersticial(100);
        Assert.Equal(2, Count("admob-interstitial:"));
    }

    [Fact]
    public void OwnedRemoveAdsProductTurnsAdsOff()
    {
        UserProfile profile = LoadProfile();
        IADSOperations ads = OpenMainMenu();
        Assert.Equal(1, Engine.VisibleBanners);

        profile.makePurchase(Billing.Items.REMOVE_ADS_20000, "GPA.1");
        // After the purchase, the reset makes the factory hand out EmptyOperations. Nothing is
        // shown from then on, and the earlier banner is no longer visible.
        AdvertisingFactory.getInstance().reset(profile);
        ads = AdvertisingFactory.getInstance().getOperation();
        SGBD.getMetadata().setShowVideoAds(true);
        ads.showBanner();
        ads.showAleatoryInstersticial(100);
        ads.showVideo();

        Assert.IsType<EmptyOperations>(ads);
        Assert.Equal(0, Engine.VisibleBanners);
        Assert.Equal(1, Engine.AdsShown.Count);   // the first banner only
    }

    [Fact]
    public void VideoAdPlaysWhileShowVideoAdsIsSetAndClearsIt()
    {
        LoadProfile();
        IADSOperations ads = OpenMainMenu();

        // showVideo with the flag off adds nothing beyond the banner.
        ads.showVideo();
        Assert.Equal(1, Engine.AdsShown.Count);   // the banner

        SGBD.getMetadata().setShowVideoAds(true);
        ads.showVideo();

        // One video comes from either network, and the flag is cleared in metadata and saved with
        // it.
        Assert.Equal(1, Count("unityads:") + Count("adcolony:"));
        Assert.False(SGBD.getMetadata().getShowVideoAds());
        Assert.Contains("<showVideoAds>false</showVideoAds>", PlayerPrefs.GetString("galrora.MetaData.meta.data"));
    }

    RewardVideoManager OpenRewardVideo()
    {
        // The amount text is set before the first frame, which fills it with the reward: 500
        // unless AdColony has set another amount.
        RewardVideoManager manager = Make("reward video", typeof(AudioSource), typeof(RewardVideoManager)).GetComponent<RewardVideoManager>();
        manager.amountGoldText = Make("amount", typeof(Text)).GetComponent<Text>();
        Engine.Frame();
        return manager;
    }

    [Fact]
    public void J21_FinishedRewardVideoAddsTheRewardToGold()
    {
        UserProfile profile = LoadProfile();
        long gold = profile.gold;
        RewardVideoManager manager = OpenRewardVideo();
        Assert.Equal(500.ToString("N"), manager.amountGoldText.text);

        manager.playRewardVideo();
        Engine.Frame();

        Assert.Equal(1, Count("unityads:") + Count("adcolony-v4vc:"));
        // The reward reaches both the loaded profile and the saved copy.
        Assert.Equal(gold + 500, profile.gold);
        Assert.Equal(gold + 500, UserProfile.recoveryIndexedData().gold);
        Assert.Equal(string.Format(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Reward_Video_Sucessful_Message), 500.ToString("N")),
            Object.FindObjectOfType<GameDialog>().dialogText.text);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void RewardAmountFollowsAdColonyAndIsSaved()
    {
        UserProfile profile = LoadProfile();
        long gold = profile.gold;
        // An AdColony reward of 800 for the zone replaces the amount. That amount is saved under
        // its own key, which is indexed in the metadata.
        AdColony.TestSetV4VCReward(AdColonyConfig.ZONE_ID, "gold", 800);
        RewardVideoManager manager = OpenRewardVideo();

        manager.playRewardVideo();

        Assert.Equal(gold + 800, profile.gold);
        Assert.Contains("galrora.Ads.reward.video.amount", PlayerPrefs.GetString("galrora.MetaData.meta.data"));
        Assert.Equal(800, persistRewardVideoAmount.RewardVideoAmount.recoveryData().getAmountGoldReward());
    }
}
