/*
 * Holds the main menu's buttons behind a static instance so other code can set every button's
 * interactable flag in one call, and records the main menu as the store's return target when the
 * store button is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class MainMenuButtons : MonoBehaviour {

    public static MainMenuButtons instance = null;
    public Button configButton, googleButton, rewardVideoButton, shareButton;
    public Button exitButton, messageButton, rankingButton, achievmentButton;
    public Button playButton, storeButton, tutorialButton;    

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Arguments map one to one, in order, to the eleven buttons; each call sets all of them, so
    /// pass true for any button that should stay usable.
    /// </summary>
    public void enableButtons(bool config, bool google, bool rewardVideo, bool share, bool exit, bool message, bool ranking, bool achievment, bool play, bool store, bool tutorial)
    {
        this.configButton.interactable = config;
        this.googleButton.interactable = google;
        this.rewardVideoButton.interactable = rewardVideo;
        this.shareButton.interactable = share;
        this.exitButton.interactable = exit;
        this.messageButton.interactable = message;
        this.rankingButton.interactable = ranking;
        this.achievmentButton.interactable = achievment;
        this.playButton.interactable = play;
        this.storeButton.interactable = store;
        this.tutorialButton.interactable = tutorial;        
    }

    public void onClickStore()
    {        
        // Only sets the return target; this method does not open the store.
        StoreMenuController.setTypeReturn(TypeStoreReturn.MAIN_MENU);        
    }
}
