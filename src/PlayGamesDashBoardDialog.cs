/*
 * Shows the signed-in user's name and avatar, with buttons for achievements, log off and exit.
 * existDialog is set true on Start and false in close. Log off opens a Yes/No confirmation with
 * this object as listener; Yes (BUTTON_1) signs out, saves without touching the cloud and closes
 * both dialogs, while any other button closes only the confirmation. Escape closes this dialog
 * unless the confirmation is flagged open.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PlayGamesDashBoardDialog : MonoBehaviour, GameDialogListener {

    public Text userName;
    public RawImage userAvatar;

    public Image loadAvatarImage;
    public Image loadAvatarImageProblem;

    private static bool alreadyNotifyUserAboutDisableSavedGame = false;

    void Start()
    {
        userName.text = "-";

        SceneLoadFunctions.existDialog = true;

        loadUserData();
    }

    /// <summary>
    /// While set, the next Escape only clears the flag and leaves this dialog open; the Escape
    /// after that closes it.
    /// </summary>
    private bool confirmDialogOpen;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (confirmDialogOpen)
            {
                confirmDialogOpen = false;
            }
            else
            {
                close();
            }
        }
    }

    public void onClickExit()
    {
        close();
    }

    public void onClickLogOff()
    {
        GameDialogButtonConfig yes = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Yes));
        GameDialogButtonConfig no = new GameDialogButtonConfig(true, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.No));

        GameDialogConfig config = new GameDialogConfig(yes, no, TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.You_want_disconnect));
		config.setDontRemoveExistDialogOnClose (true);
        DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation, config, this);

        confirmDialogOpen = true;
    }

    public void onClickAchievement()
    {
        PlayGamesAccess.getInstance().showAchievment();
    }

    public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
    {
        if (clicked == GameDialogButton.BUTTON_1)
        {
            PlayGamesAccess.getInstance().signOUT();
            SGBD.saveDataNoAffectCloud();
            who.close();
            close();
        }
        else
        {
            who.close();
        }
    }

    private void loadUserData()
    {
        if (PlayGamesAccess.getInstance().getSign())
        {
            string un = PlayGamesAccess.getInstance().getUserName();
            // A null, empty or whitespace-only name leaves the "-" placeholder.
            if(un != null && un.Trim().Length > 0)
            {
                userName.text = un;
            }

            // The avatar loads in a coroutine because it may not be ready yet.
            StartCoroutine(loadAvatar());
        }
    }

    public void close()
    {
        SceneLoadFunctions.existDialog = false;
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Tries up to 10 times, one second apart, so it gives up after about 10 seconds. Example: an
    /// avatar ready on the third try appears after about 2 seconds. The loading image is destroyed
    /// in both cases; the problem image shows only when none arrived.
    /// </summary>
    private IEnumerator loadAvatar()
    {
        bool loaded = false;

        for (int i = 0; i < 10; i++)
        {
            Texture2D avatar = PlayGamesAccess.getInstance().getUserAvatar();
            if (avatar != null)
            {
                userAvatar.texture = avatar;
                loaded = true;

                break;
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }

        Destroy(loadAvatarImage.gameObject);

        if(!loaded)
        {
            loadAvatarImageProblem.gameObject.SetActive(true);
        }

        yield return null;
    }

}
