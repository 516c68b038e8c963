/*
 * Drives the in-game stats bar and the power-up effects shown on the player, reached through the
 * static instance set in Awake. Each frame it feeds UtilsClass.simulateVibrate the four stat
 * transforms with the SceneController flags that StatsTextHandler raises when a floating number
 * lands, flipping the sign m between frames. The show and hide pairs spawn or enable an effect,
 * parent most spawned ones to the player, and keep a reference or flag so repeated shows add
 * nothing and a hide without a show does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsBarHandler : MonoBehaviour {

    public GameObject statsText;
    public GameObject statsPower;
    public GameObject infinityBullets;
    public GameObject damageImmune;
    public GameObject aurea;
    public GameObject particleHiperPotentiator;
    public GameObject particleHiperBlood;
    public GameObject trailRenderSuperHare;
    public GameObject particleSurprise;
    public GameObject structuralEngineering;
    public Color aureaHiperPotentiatorColor;

    public float rotation = 20.0f;
    public float time = 2.0f;
    
    public RectTransform statsLifeTransform;
    public RectTransform statsScoreTransform;
    public RectTransform statsGoldTransform;
    public RectTransform statsKilledZombiesTransform;

    private float tLife = 0;
    private float tScore = 0;
    private float tGold = 0;
    private float tKilledZombies = 0;
    /// <summary>
    /// Sign passed to simulateVibrate, swapped between 1 and -1 each frame.
    /// </summary>
    private float m = 1;

    private bool hasInfinityBullet;
    private bool hasHiperPotentiator;
    private bool hasStructuralEngineering;

    private DestroyWithFade dammageImmuneObj;
    private DestroyWithFade aureaObj;
    private ParticleDestroyer particleHiperPotentiatorObj;
    /// <summary>
    /// The aura material's colour when the aura was created, used to undo the hyper-potentiator
    /// tint.
    /// </summary>
    private Color aureaOriginalColor;
    private BloodController particleHiperBloodObj;
    private GameObject trailRenderSuperHareObj;

    public static StatsBarHandler instance = null;

    void Awake() {
        instance = this;
    }
	
	void Update () {
        UtilsClass.simulateVibrate(ref tLife, ref statsLifeTransform, ref SceneController.instance.updateUIStatsIncrementLife,time, m, rotation);
        UtilsClass.simulateVibrate(ref tScore, ref statsScoreTransform, ref SceneController.instance.updateUIStatsIncrementScore, time, m, rotation);
        UtilsClass.simulateVibrate(ref tGold, ref statsGoldTransform, ref SceneController.instance.updateUIStatsIncrementGold, time, m, rotation);
        UtilsClass.simulateVibrate(ref tKilledZombies, ref statsKilledZombiesTransform, ref SceneController.instance.updateUIStatsIncrementDeadZombies, time, m, rotation);

        m = m * -1;
	}

    /// <summary>
    /// Spawns a floating "+ value" label that flies to target; on arrival it raises the matching
    /// flag read in Update.
    /// </summary>
    public void showStatsText(RectTransform target, int value, StatsType type) {
        GameObject statsTextObject = Instantiate(statsText);
        // worldPositionStays false keeps the prefab's local layout inside the bar.
        statsTextObject.transform.SetParent(transform, false);

        StatsTextHandler handler = statsTextObject.GetComponent<StatsTextHandler>();

        handler.setValues(target, value.ToString(), type).Run();
    }

    public void showPowerStats(TRANSLATABLE_TERMS name, TRANSLATABLE_TERMS description) {
        GameObject statsPowerObject = Instantiate(statsPower);
        statsPowerObject.transform.SetParent(transform, false);

        StatsPowerHandler handler = statsPowerObject.GetComponent<StatsPowerHandler>();

        handler.setValues(TranslatorFactory.getTranslater().getTerm(name), TranslatorFactory.getTranslater().getTerm(description));
    }

    /// <summary>
    /// Same popup as above, but the listener is notified when the popup is dismissed.
    /// </summary>
    public void showPowerStats(TRANSLATABLE_TERMS name, TRANSLATABLE_TERMS description, BasicListener listener) {
        GameObject statsPowerObject = Instantiate(statsPower);
        statsPowerObject.transform.SetParent(transform, false);

        StatsPowerHandler handler = statsPowerObject.GetComponent<StatsPowerHandler>();

        handler.setValues(TranslatorFactory.getTranslater().getTerm(name), TranslatorFactory.getTranslater().getTerm(description), listener);
    }

    /// <summary>
    /// Hides the ammo readout and the reload button's parent while bullets are infinite.
    /// </summary>
    public void showInfinityBullets() {
        WeaponReference.gerenciadorArma.hideCartridgeInfo();
        ActionButtonsHandler.instance.reloadGun.transform.parent.gameObject.SetActive(false);
        infinityBullets.SetActive(true);
        hasInfinityBullet = true;
    }

    public void hideInfinityBullets() {
        if (hasInfinityBullet) {
            infinityBullets.SetActive(false);
            WeaponReference.gerenciadorArma.showCartridgeInfo();

            // The reload button returns for every weapon except index 2.
            if (WeaponReference.gerenciadorArma.getSelectedWeapon() != 2) {
                ActionButtonsHandler.instance.reloadGun.transform.parent.gameObject.SetActive(true);
            }

            hasInfinityBullet = false;
        }
    }

    public void showDamageImmune() {
        // Created only once; hideDamageImmune clears the reference so the next show creates a new
        // one.
        if (dammageImmuneObj == null) {
            dammageImmuneObj = Instantiate(damageImmune).GetComponent<DestroyWithFade>();
            dammageImmuneObj.gameObject.transform.SetParent(PlayerPrincipalReference.PlayerTransformReference, false);
        }
    }

    public void hideDamageImmune() {
        if (dammageImmuneObj != null) {
            // The reference is dropped at once while fadeDestroy finishes on its own, so a show
            // during the fade spawns a fresh object.
            dammageImmuneObj.fadeDestroy();
            dammageImmuneObj = null;
        }
    }

    public void showAurea() {
        if (aureaObj == null) {
            aureaObj = Instantiate(aurea).GetComponent<DestroyWithFade>();
            aureaObj.gameObject.transform.SetParent(PlayerPrincipalReference.PlayerTransformReference, false);
            // Taken only when the aura is created, so a tint applied later is not captured.
            aureaOriginalColor = aureaObj.getMaterial().color;
        }
    }

    public void hideAurea() {
        if (aureaObj != null) {
            aureaObj.fadeDestroy();
            aureaObj = null;
        }
    }

    public void showHiperPotentiator() {
        if (!hasHiperPotentiator) {
            hasHiperPotentiator = true;

            // Reuses the current aura or creates one, then tints it with a channel-by-channel copy
            // of aureaHiperPotentiatorColor.
            showAurea();
            aureaObj.getMaterial().color = new Color(aureaHiperPotentiatorColor.r, aureaHiperPotentiatorColor.g, aureaHiperPotentiatorColor.b, aureaHiperPotentiatorColor.a);

            particleHiperPotentiatorObj = Instantiate(particleHiperPotentiator).GetComponent<ParticleDestroyer>();
            particleHiperPotentiatorObj.gameObject.transform.SetParent(PlayerPrincipalReference.PlayerTransformReference, false);

            particleHiperBloodObj = Instantiate(particleHiperBlood).GetComponent<BloodController>();
            particleHiperBloodObj.selfEnableHiperBlood();
        }
    }

    public void hideHiperPotentiator() {
        if (hasHiperPotentiator) {
            hasHiperPotentiator = false;

            particleHiperPotentiatorObj.destroyParticle();

            particleHiperBloodObj.selfDisableHiperBlood();
            Destroy(particleHiperBloodObj.gameObject);
            particleHiperBloodObj = null;

            // The original colour comes back only when stats.superGunPotentiator is set; otherwise
            // the aura keeps the tint, and this method never removes the aura itself.
            if (SceneController.instance.stats.superGunPotentiator) {
                aureaObj.getMaterial().color = new Color(aureaOriginalColor.r, aureaOriginalColor.g, aureaOriginalColor.b, aureaOriginalColor.a);
            }
        }
    }

    public void showSuperHare() {
        if(trailRenderSuperHareObj == null) {
            trailRenderSuperHareObj = Instantiate(trailRenderSuperHare);
            trailRenderSuperHareObj.transform.SetParent(PlayerPrincipalReference.PlayerTransformReference, false);
        }
    }

    public void hideSuperHare() {
        if (trailRenderSuperHareObj != null) {
            Destroy(trailRenderSuperHareObj);
            trailRenderSuperHareObj = null;
        }
    }

    /// <summary>
    /// This and infinity bullets toggle an object already in the scene rather than spawning one.
    /// </summary>
    public void showStructuralEngineering() {
        structuralEngineering.SetActive(true);
        hasStructuralEngineering = true;
    }

    public void hideStructuralEngineering() {
        if (hasStructuralEngineering) {
            structuralEngineering.SetActive(false);
            hasStructuralEngineering = false;
        }
    }
}
