using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//Estado que o Loading pode estar
enum RANDOM_LOADING_ANIMATION { NONE, ONE_PT, TWO_PT, THREE_PT }

/// <summary>
/// Loading screen for a mission: plays a random sound over a random background, shows progress with
/// animated dots, then waits for a tap before activating the mission scene.
/// </summary>
public class LoadingMissionManager : MonoBehaviour {

    /// <summary>
    /// Static so the name survives the switch into the loading scene, whose Start reads it.
    /// </summary>
    private static string MISSION_LOAD_NAME;        //Nome da missao que deve ser carregada
    private static AsyncOperation loadAsyncMission; //Carregamento assincrono da proxima missao

    public GameObject loadingScreen, continueScreen;
    public Text loadText;
    public Text loadPercentual;
    public Image backgroundImage;
    public float timeAnimationLoading = 0.4f;
    public TRANSLATABLE_TERMS loadingTerm;
    public ApplyVolumeSound myAudio;
    public AudioClip[] randomSounds;
    public Sprite[] randomImages;

    private AsyncOperation asyncLoadMission;        //Controlador de carregamento assincrono dessa cena
    private bool loading = true;                    //Vale true se a missao ainda estiver carregando
    private byte stateLoadingAnimation;             //Estado atual da animacao de load
    private float countTimeLoadingAnimation;        //Contador dos tempos de execucao de animacao de load
    private bool openingMission;                    //Controla se a missao esta sendo carregada

    public static void loadMission(string nameMission)
    {
        loadMission(nameMission, true);
    }

    /// <summary>
    /// When prepareLoadMission has already started the loading scene, this only lets it activate;
    /// otherwise it starts loading the scene now.
    /// </summary>
    public static void loadMission(string nameMission, bool canShowAds)
    {
        MISSION_LOAD_NAME = nameMission;
        if (canShowAds)
        {
            AdvertisingFactory.getInstance().getOperation().showInstersticial();
            // The argument of 50 is passed through to the ad service as is.
            AdvertisingFactory.getInstance().getOperation().showAleatoryInstersticial(50);
        }
        if (loadAsyncMission == null)
        {
            SceneManager.LoadSceneAsync("mission_loading", LoadSceneMode.Single);
        }
        else
        {
            loadAsyncMission.allowSceneActivation = true;
        }        
        // Cleared so the next call starts a fresh load rather than reusing this operation.
        loadAsyncMission = null;
    }

    /// <summary>
    /// Loads the loading scene early but holds it back until loadMission allows activation.
    /// </summary>
    public static void prepareLoadMission(string nameMission)
    {
        MISSION_LOAD_NAME = nameMission;
        loadAsyncMission = SceneManager.LoadSceneAsync("mission_loading", LoadSceneMode.Single);
        loadAsyncMission.allowSceneActivation = false;
    }

	/// <summary>
    /// Use this for initialization
    /// </summary>
    void Start() {
        AdvertisingFactory.getInstance().getOperation().showBanner();
        this.setup();        
        asyncLoadMission  = SceneManager.LoadSceneAsync(MISSION_LOAD_NAME, LoadSceneMode.Single);
        // Activation is held so the mission does not replace this screen before the player taps.
        asyncLoadMission.allowSceneActivation = false;
    }
	
	/// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update() {        
        //Verifica se ainda esta carregando
        if (loading)
        {            
            //Passamos a atualiza a animacao de pontos
            countTimeLoadingAnimation -= Time.deltaTime;
            if (countTimeLoadingAnimation < 0)
            {
                switch (stateLoadingAnimation)
                {
                    case (byte)RANDOM_LOADING_ANIMATION.NONE:
                        loadText.text = TranslatorFactory.getTranslater().getTerm(this.loadingTerm) + ".";
                        stateLoadingAnimation = (byte)RANDOM_LOADING_ANIMATION.ONE_PT;
                        countTimeLoadingAnimation = timeAnimationLoading;
                    break;
                    case (byte)RANDOM_LOADING_ANIMATION.ONE_PT:
                        loadText.text = TranslatorFactory.getTranslater().getTerm(this.loadingTerm) + "..";
                        stateLoadingAnimation = (byte)RANDOM_LOADING_ANIMATION.TWO_PT;
                        countTimeLoadingAnimation = timeAnimationLoading;
                    break;
                    case (byte)RANDOM_LOADING_ANIMATION.TWO_PT:
                        loadText.text = TranslatorFactory.getTranslater().getTerm(this.loadingTerm) + "...";
                        stateLoadingAnimation = (byte)RANDOM_LOADING_ANIMATION.THREE_PT;
                        countTimeLoadingAnimation = timeAnimationLoading;
                    break;
                    case (byte)RANDOM_LOADING_ANIMATION.THREE_PT:
                        loadText.text = TranslatorFactory.getTranslater().getTerm(this.loadingTerm);
                        stateLoadingAnimation = (byte)RANDOM_LOADING_ANIMATION.NONE;
                        countTimeLoadingAnimation = timeAnimationLoading;
                    break;
                }
            }

            // With activation held, progress stops at 0.9; the extra 11.12 percent scales that to
            // 100, e.g. 0.9 gives 90 + 10.008, and the clamp takes off the overshoot.
            int s = (int)(asyncLoadMission.progress * 100 + 11.12f * asyncLoadMission.progress);
            if (s > 100)
                s = 100;
            loadPercentual.text = s.ToString("0") + "%";

            //Verifica se terminou de carregar a cena da missao
            if (asyncLoadMission.progress >= 0.9f)
            {
                //Acabou de carregar, envia para tela de press para continuar
                loading = false;
                loadingScreen.SetActive(false);
                continueScreen.SetActive(true);
            }
        }
        else
        {
            //Aguarda a tela ser tocada ou clicada
            for (int i = 0; i < Input.touches.Length; i++)
            {
                if (Input.touches[i].phase == TouchPhase.Began)
                {
                    this.tapAction();
                }
            }

            if (Input.GetMouseButtonDown(0))
            {
                this.tapAction();
            }                        
            
            // Runs every frame after loading ends, so before any tap the mission opens as soon as
            // the loading sound stops playing.
            this.openMission();
        }
	}

    private void tapAction()
    {
        if (!this.openingMission)
        {
            AdvertisingFactory.getInstance().getOperation().hideBanner();
            continueScreen.SetActive(false);
            loadingScreen.SetActive(true);
            loadPercentual.gameObject.SetActive(false);
            loadText.text = TranslatorFactory.getTranslater().getTerm(this.loadingTerm);
            // Fades the audio over 2 seconds; openMission activates the scene once the source
            // stops.
            myAudio.stopAudio(2f);
            this.openingMission = true;
        }
    }

    private void openMission()
    {        
        if (!myAudio.getAudioSource().isPlaying)
        {
            asyncLoadMission.allowSceneActivation = true;
        }
    }

    private void setup()
    {
        // Random.Range with integers excludes the maximum, so each index is valid; empty arrays
        // make the indexing throw.
        int numSound = UnityEngine.Random.Range(0, this.randomSounds.Length);
        myAudio.setAudioClip(this.randomSounds[numSound]);
        myAudio.playAudio(2f);
        int numImage = UnityEngine.Random.Range(0, this.randomImages.Length);
        backgroundImage.sprite = this.randomImages[numImage];
    }
}
