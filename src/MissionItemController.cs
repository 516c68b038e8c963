/*
 * Drives one mission card in the mission list. The caller supplies stats, index, type and number;
 * setupConfigs then draws the title, the image, and either completion stars or the blocked tint,
 * and setOriginalConfig clears those marks so the card can be reused. A click checks the
 * ammunition of the equipped primary and secondary weapons, then either starts the mission or asks
 * through a confirmation dialog whose answer comes back through onClick. Starting fades out the
 * background audio, and Update waits for that audio to stop before it loads the mission or opens
 * the store first.
 */
using UnityEngine;
using UnityEngine.UI;
using Fenvario;

public class MissionItemController : MonoBehaviour, GameDialogListener {
    public Text titleMission;
    public Image missionImage;
    public GameObject completedTag;
    public GameObject blockMissionTag;
    public Color missionImageBlockColor;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject star5;

    private MissionProperties.MissionStats statsMission;
    private MissionProperties.MissionTypes missionType;
    private int missionNumber;
    /// <summary>
    /// Position passed to MissionSelecterController.isMissionBlock to decide whether this card is
    /// blocked.
    /// </summary>
    private int indexStats;
    private bool blocked = false;
    private Color originalColorImage;
    /// <summary>
    /// Set when a mission start is pending; Update acts on it once the background audio stops.
    /// </summary>
    private bool openMission = false;
    /// <summary>
    /// When openMission fires, decides between going to the store first and loading the mission
    /// directly.
    /// </summary>
    private bool openStoreMenu = false;

    // -------------- Public functions

    public void setMissionStats(MissionProperties.MissionStats stats, int index, MissionProperties.MissionTypes type)
    {
        statsMission = stats;
        indexStats = index;
        missionType = type;
    }


    public void setMissionNumber(int number)
    {
        missionNumber = number;
    }

    /// <summary>
    /// Must follow setMissionStats and setMissionNumber, which supply the stats, index, type and
    /// number it reads. It only turns marks on and never off, so a reused card needs
    /// setOriginalConfig first.
    /// </summary>
    public void setupConfigs()
    {
        // Title
        titleMission.text = missionNumber.ToString() + " - " + TranslatorFactory.getTranslater().getTerm(MissionStatsLoader.getNameMission(MissionSceneManager.instance.getSelectGameMode(), MissionSceneManager.instance.getSelectGameMap(), missionType));

        // Image
        missionImage.sprite = (Sprite) Resources.Load ("mission_select/" + missionType.ToString(), typeof(Sprite));
        // Saved before any tint, so setOriginalConfig can restore the image after the blocked
        // color.
        originalColorImage = missionImage.color;

        if (statsMission.isConcluded ())
        {
            completedTag.SetActive (true);
            showStars ();
        }
        else
        {
            // Blocked is only worked out for unconcluded missions; a concluded mission keeps
            // whatever value blocked already held, which setOriginalConfig resets to false.
            blocked = MissionSelecterController.instance.isMissionBlock (indexStats);
            if (blocked)
            {
                missionImage.color = missionImageBlockColor;
                blockMissionTag.SetActive (true);
            }
        }
    }

    public void setOriginalConfig ()
    {
        // Mission image color;
        missionImage.color = originalColorImage;
        completedTag.SetActive (false);
        blockMissionTag.SetActive (false);
        blocked = false;

        // Stars
        star1.SetActive (false);
        star2.SetActive (false);
        star3.SetActive (false);
        star4.SetActive (false);
        star5.SetActive (false);
    }

    private void showStars()
    {
        // Turns on the first n stars for a score of 1 to 5; any other value, such as 0, leaves
        // every star as it was. Nothing is turned off here.
        int stars = statsMission.highStarsPontuation;
        switch (stars)
        {
            case 1:
                star1.SetActive(true);
                break;
            case 2:
                star1.SetActive(true);
                star2.SetActive(true);
                break;
            case 3:
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
                break;
            case 4:
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
                star4.SetActive(true);
                break;
            case 5:
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
                star4.SetActive(true);
                star5.SetActive(true);
                break;
        }
    }

    public void clickMission()
    {
        // The click sound plays even when the manager refuses the action.
        MissionSceneManager.instance.playButtonSound();
        if (MissionSceneManager.instance.canMakeAnyAction())
        {
            // Blocked missions are still playable when the game version is anything but PUBLISHED.
            if (!blocked || MetadataContainer.GAME_VERSION_ID != VERSION_ID.PUBLISHED)
            {
                validateCartridge();
            }
            else
            {
                DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Mission_Block_Play_Previous_Mission), null);
                // This branch ends without starting anything, so it calls unlockAction after the
                // successful canMakeAnyAction above.
                MissionSceneManager.instance.unlockAction();
            }
        }
    }

    /// <summary>
    /// Sums ammunition for the first equipped primary weapon and the first equipped secondary
    /// weapon; each loop stops at its first match. countActivedCartridge adds whole cartridges per
    /// weapon, while totalCartridge adds raw bullets.
    /// </summary>
    private void validateCartridge()
    {
        int countActivedCartridge = 0;
        int totalCartridge = 0;
        Fenvario.WeaponData tempWepon;

        //Procura a arma que está equipada
        for (int i = 0; i < WEAPON_TYPES_NAME.PRIMARY_WEAPONS.Length; ++i)
        {
            tempWepon = Fenvario.WeaponData.RECOVERY_WEAPON_DATA(WEAPON_TYPES_NAME.PRIMARY_WEAPONS[i]);
            if (tempWepon != null && tempWepon.isEquippedWeapon())
            {
                int wBullets = tempWepon.getBullets();
                int bulletsPerCartridge = 0;
                float tempF = 0f;
                int tempI = 0;
                // Only the second ref argument is used: the bullets per cartridge for this weapon
                // with its upgrades. The float and the other int are discarded.
                UPGRADE_BONUS.getUpgradeDamage(tempWepon.getNameWeapon(), tempWepon.getUpgrades(), ref tempF, ref bulletsPerCartridge, ref tempI);
                // Integer division drops partial cartridges, so 50 bullets at 30 per cartridge
                // count as 1.
                countActivedCartridge += wBullets / bulletsPerCartridge;
                totalCartridge += wBullets;
                break;
            }
        }

        //Procura a arma que está equipada
        for (int i = 0; i < WEAPON_TYPES_NAME.SECONDARY_WEAPONS.Length; ++i)
        {
            tempWepon = Fenvario.WeaponData.RECOVERY_WEAPON_DATA(WEAPON_TYPES_NAME.SECONDARY_WEAPONS[i]);
            if (tempWepon != null && tempWepon.isEquippedWeapon())
            {
                int wBullets = tempWepon.getBullets();
                int bulletsPerCartridge = 0;
                float tempF = 0f;
                int tempI = 0;
                UPGRADE_BONUS.getUpgradeDamage(tempWepon.getNameWeapon(), tempWepon.getUpgrades(), ref tempF, ref bulletsPerCartridge, ref tempI);
                countActivedCartridge += wBullets / bulletsPerCartridge;
                totalCartridge += wBullets;
                break;
            }
        }


        // With no bullets at all the player is asked to confirm, and with fewer than four whole
        // cartridges a different message asks instead; otherwise the mission starts at once. E.g.
        // a primary with 50 bullets at 30 and a secondary with 24 at 12 give 1 + 2 = 3 cartridges,
        // so the second dialog appears. Both dialogs report back to onClick.
        if (totalCartridge == 0)
        {
            GameDialogButtonConfig confirmacao = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
            GameDialogButtonConfig negacao = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));

            GameDialogConfig confiDialo = new GameDialogConfig(confirmacao, negacao, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Not_have_bullets_loading_mission));

            DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation, confiDialo, this);
        }
        else if(countActivedCartridge < 4)
        {
            GameDialogButtonConfig confirmacao = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
            GameDialogButtonConfig negacao = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));

            GameDialogConfig confiDialo = new GameDialogConfig(confirmacao, negacao, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Not_have_enought_cartridge_loading_mission));

            DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation, confiDialo, this);
        }
        else
        {
            makeMission();
        }
    }

    /// <summary>
    /// Records the mission, fades out the background audio, plays the selection sound, prepares the
    /// load and blocks touches. The load itself waits until Update sees that the background audio
    /// has stopped.
    /// </summary>
    private void makeMission ()
    {
        MissionSceneManager.instance.setGameMission(missionType);
        MissionSceneManager.instance.backgroundSound.stopAudio(2.1f);
        MissionSceneManager.instance.selectMissionSound.playAudio(0.4f);
        openMission = true;
        LoadingMissionManager.prepareLoadMission (MissionStatsLoader.getMissionName (MissionSceneManager.instance.getSelectGameMode (), MissionSceneManager.instance.getSelectGameMap (), MissionSceneManager.instance.getSelectGameMission ()));
        MissionSceneManager.instance.blockTouchs();
    }

    void Update()
    {
        // Runs once per pending start: it waits until the background audio source is no longer
        // playing, so the scene changes after the fade out, and clears openMission after acting.
        // If that source keeps playing, nothing loads.
        if(openMission && !MissionSceneManager.instance.backgroundSound.getAudioSource().isPlaying)
        {
            if (openStoreMenu)
            {
                // Stores the mission so the store can load it on return, with LOADING_MISSION as
                // the return type, then opens the store scene through the loading dialog.
                StoreMenuController.MISSION_TO_LOADINNG_ON_RETURN = MissionStatsLoader.getMissionName(MissionSceneManager.instance.getSelectGameMode(), MissionSceneManager.instance.getSelectGameMap(), MissionSceneManager.instance.getSelectGameMission());
                StoreMenuController.setTypeReturn(TypeStoreReturn.LOADING_MISSION);
                DIALOG_BOX.SHOW_LOADING_DIALOG((int)TagUtils.SceneIndexes.STORE_MENU);
                openStoreMenu = false;
            }
            else
            {
                LoadingMissionManager.loadMission(MissionStatsLoader.getMissionName(MissionSceneManager.instance.getSelectGameMode(), MissionSceneManager.instance.getSelectGameMap(), MissionSceneManager.instance.getSelectGameMission()));
            }
            openMission = false;
        }
    }


    /// <summary>
    /// Called from the dialog. Unlike makeMission, it uses a shorter audio fade and stores the
    /// mission with setGameMissionType. It neither prepares the load nor blocks touches, and leaves
    /// Update to send the player to the store.
    /// </summary>
    private void makeStoreMission()
    {
        openStoreMenu = true;
        openMission = true;
        MissionSceneManager.instance.backgroundSound.stopAudio(0.5f);
        MissionSceneManager.instance.setGameMissionType(missionType);
    }

    public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
    {
        // BUTTON_1 leads to the store before the mission; any other button starts the mission
        // anyway. Either way the dialog is closed first.
        if (clicked == GameDialogButton.BUTTON_1)
        {
            who.close();
            makeStoreMission();
        }
        else
        {
            who.close();
            makeMission();
        }   
    }
}
