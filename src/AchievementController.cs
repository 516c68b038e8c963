/*
 * Drives one achievement card that covers a chain of levels listed in achievementLevels. On start
 * it picks the first level whose record is absent or not yet applied, or, when every listed level
 * has an applied record, falls back to the last level and shows the finished tag. It then fills
 * the name, requirements, reward and progress from that level's validator. Update keeps the image,
 * reward button and missing-requirement text in step with flags set by setValueToUI. Claiming a
 * reward saves profile and container, then asks AchievementUpdatedManager to refresh every card,
 * this one included.
 */
using UnityEngine;
using ObvoZaPersist;
using UnityEngine.UI;
using GALRORAProfile;
using System;
using ObvoZa;

public class AchievementController : MonoBehaviour, GameDialogListener {

    /// <summary>
    /// Order matters: the search in getAchievementLevel walks this array from the start, so earlier
    /// entries are shown first.
    /// </summary>
    public AchievementClassEnum[] achievementLevels;
    public Text nameAcheivementText, missingRequirementText, requirementText, rewardGoldText, rewardScoreText;
    public Image completedImage;
    public Button getRewardButton;
    public ProgressBar progressBarAchievement;
    public GameObject finishedTag;
    public Text rewardtext;


    private bool isConcluded= false;

    /// <summary>
    /// Stays -1 until getAchievementLevel runs; setValueToUI indexes achievementLevels with it, so
    /// getAchievementLevel must be called first, as Start and updatedInfo do.
    /// </summary>
    private int indexAchievementLevel=-1;
    /// <summary>
    /// Null when the selected level has no record in the container yet, so the card shows missing
    /// requirements; non-null while not concluded means the level was reached but its reward is not
    /// claimed.
    /// </summary>
    private Achievement achievementLevelData;

    //Getter and Setter
    bool completedImageVisible=false, getRewardVisible=false, missingRequirementVisible=false;
    private DragObject dragObj;


    public bool getRewardVisibility() {
        return getRewardVisible;
    }

    public bool isConcludedAchiev() {
        return isConcluded;
    }


    //Metodos principais
    private void Start()
    {
        finishedTag.SetActive(false);
        getAchievementLevel();
        setValueToUI();
        rewardtext.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Reward);
        dragObj = GetComponent<DragObject>();
    }

    private void Update(){
        setVisibledDinamicElements();
    }

    /// <summary>
    /// Metodo que pega o nivel de conquista do usuario, caso o mesmo tenha concluido tudo a flag isConcluded é setada como true
    /// </summary>
    private void getAchievementLevel() {
        // Assumed true and cleared by the first open level; if the loop ends without a break, each
        // listed level has a record marked applied.
        isConcluded = true;
        AchievementContainer container = UserProfilerLoader.instance.getAchievementContainer();

        System.Collections.Generic.Dictionary<AchievementClassEnum, Achievement> achs = container.getAchievementsSearch();
        for (int i = 0; i < achievementLevels.Length; i++)
        {
            // A level with no record ends the search as the next goal. Example: levels [A, B, C]
            // with A applied and B absent gives index 1 and null data.
            if (achs.ContainsKey(achievementLevels[i]))
            {
                Achievement a = achs[achievementLevels[i]];
                if (!a.applied) {//Achievement exists, and isn't applied
                    indexAchievementLevel = i;
                    achievementLevelData = a;
                    isConcluded = false;
                    break;
                }
            }
            else
            {
                indexAchievementLevel = i;
                achievementLevelData = null;
                isConcluded = false;
                break;
            }
        }

        //calculate a conclude medal
        if (isConcluded) {
            // In the concluded case every key was found, so reading the last level's record cannot
            // miss.
            indexAchievementLevel = achievementLevels.Length-1;
            achievementLevelData = achs[achievementLevels[indexAchievementLevel]];
            finishedTag.SetActive(true);

            //Remove elementos desnecessarios na ui
            rewardGoldText.transform.parent.gameObject.transform.parent.gameObject.SetActive(false);
            // Together with the reward block two parents above rewardGoldText, the progress bar
            // and requirement text are hidden, since a concluded card has nothing left to earn.
            progressBarAchievement.gameObject.SetActive(false);
            requirementText.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Seta as informações da conquista na UI
    /// </summary>
    private void setValueToUI() {
        AchievementValidateBase fact = ObvoZaPersist.AchievementController.getInstanceValidator(achievementLevels[indexAchievementLevel]);
        nameAcheivementText.text = fact.getAchievementName();
        // When concluded only the name is written; the visibility flags keep their previous
        // values.
        if (!isConcluded) {
            missingRequirementText.text = fact.getMissingRequirements(UserProfilerLoader.instance.getUserProfile(), UserProfilerLoader.instance.getAchievementContainer());
            requirementText.text = fact.getRequirements();

            float gold = 0, score = 0;

            // The validator writes the reward amounts back through the ref parameters.
            fact.getReward(ref gold, ref score);
            rewardGoldText.text = gold.ToString("N");
            rewardScoreText.text = score.ToString("N");

            // A record that exists here is unapplied, so the completed image and an active reward
            // button are shown.
            if (achievementLevelData != null)
            {
                completedImageVisible = true;
                getRewardVisible = !achievementLevelData.applied;
                missingRequirementVisible = false;
            }
            else
            {
                completedImageVisible = false;
                getRewardVisible = false;
                missingRequirementVisible = true;
            }

            progressBarAchievement.setProgressValue(fact.getPercentageAchievement(
                UserProfilerLoader.instance.getUserProfile(),
                UserProfilerLoader.instance.getAchievementContainer()
                ));

            // Applies the flags at once instead of waiting for the next Update.
            setVisibledDinamicElements();
        }
    }

    /// <summary>
    /// Resgata a recompensa para a conquista corrente
    /// </summary>
    public void applyRewardAchievement(){
        // Only a reached, unclaimed level can be claimed; a card on a missing level or a concluded
        // card ignores the press.
        if (!isConcluded && achievementLevelData!=null)
        {
            UserProfile profile = UserProfilerLoader.instance.getUserProfile();
            AchievementContainer container = UserProfilerLoader.instance.getAchievementContainer();
            AchievementValidateBase fact = ObvoZaPersist.AchievementController.getInstanceValidator(achievementLevels[indexAchievementLevel]);
            fact.applyAchievement(profile, this);
            // The claim is written back into the container's lookup so saving the container stores
            // it.
            achievementLevelData.applied = true;
            container.getAchievementsSearch()[achievementLevels[indexAchievementLevel]] = achievementLevelData;

            try
            {
                // The new rewards may satisfy further achievements; a failure here is only logged
                // and the saves below still run.
                ObvoZaPersist.AchievementController.validateNewAchievements(profile, null, container);
            }
            catch (Exception ex)
            {
                Debug.LogError("Erro do validateNewAchievements no achievement controller:" + ex.ToString());
            }

            // saveContainer also raises the loader's changed flag, which
            // NewAchievementNotification polls.
            UserProfilerLoader.instance.saveContainer(container, false);
            UserProfilerLoader.instance.saveUserProfile(profile);

            // Refreshing reruns getAchievementLevel, so this card moves on to its next open level.
            AchievementUpdatedManager.instance.updateAllAchievementsInfo();
        }
    }

    /// <summary>
    /// Metodo que move para proxima conquista não aplicada
    /// </summary>
    private void goToNextRewardableAchievment() {
        // Moves the list only when this card has nothing left to claim.
        if (isConcluded || !getRewardVisibility())
        {
            dragObj.getParent().goToNearestRewardable();
        }
    }

    private void setVisibledDinamicElements() {
        // Each property is assigned only when it differs, so the per-frame Update writes nothing
        // in the steady state.
        if (completedImage.enabled != completedImageVisible){
            completedImage.enabled = completedImageVisible;
        }

        if (getRewardButton.image.enabled != getRewardVisible){
            getRewardButton.image.enabled = getRewardVisible;
        }

        if (getRewardButton.interactable != getRewardVisible) {
            getRewardButton.interactable = getRewardVisible;
        }

        if (missingRequirementText.enabled != missingRequirementVisible){
            missingRequirementText.enabled = missingRequirementVisible;
        }
    }

    /// <summary>
    /// Realiza a atualização dos dados exibidos na tela
    /// </summary>
    public void updatedInfo() {
        getAchievementLevel();
        setValueToUI();
    }

    /// <summary>
    /// Move para a proxima conquista e fecha o dialog
    /// </summary>
    public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn) {
        // The dialog's button and return value are ignored; the list moves first, then the dialog
        // closes.
        goToNextRewardableAchievment();
        who.close();
    }
}
