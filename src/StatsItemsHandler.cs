/*
 * Side panel listing the timed item effects still running. Awake collects the tagged child slots;
 * clickOpenClose slides the panel between min_X_Pos and max_X_Pos and fills or clears the slots,
 * and updateClock, called from outside and on opening, refreshes them while the panel is open. A
 * vibrate effect on statsItemsDuration runs every frame, as in the stats bar.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Pairs a slot's Image with the Text found under it.
/// </summary>
class StatsItemSlot {
    public Image image;
    public Text text;

    public StatsItemSlot(Image image, Text text) {
        this.image = image;
        this.text = text;
    }
}

public class StatsItemsHandler : MonoBehaviour {

    private AudioSource audio;

    public Button closeOpenButton;

    public Sprite lifeSprite;
    public Sprite goldSprite;
    public Sprite scoreSprite;
    public Sprite defenseSprite;
    public Sprite damageSprite;
    public Sprite velocitySprite;
    public Sprite barrierSprite;

    public RectTransform statsItemsDuration;

    private RectTransform rect;
    public float min_X_Pos = -128;
    public float max_X_Pos = 133.8f;

    private float tItems = 0;
    public float rotation = 20.0f;
    public float time = 2.0f;
    private float m = 1;

    public static StatsItemsHandler instance = null;

    private bool opened = false;

    private List<StatsItemSlot> slots;

    void Awake() {
        instance = this;

        slots = new List<StatsItemSlot>();

        // Slots keep the order GetComponentsInChildren returns; the first running effect goes into
        // the first slot.
        foreach(Image i in GetComponentsInChildren<Image>()) {
            if (i.gameObject.CompareTag(TagUtils.GameTags.STATS_ITEMS_VIEW_SLOT)) {
                slots.Add(new StatsItemSlot(i, i.gameObject.GetComponentInChildren<Text>()));
            }
        }

        audio = GetComponent<AudioSource>();
    }

    void Start () {
        rect = GetComponent<RectTransform>();
    }
	
	void Update () {
        UtilsClass.simulateVibrate(ref tItems, ref statsItemsDuration, ref SceneController.instance.updateUIStatsIncrementItemsDuration, time, m, rotation);
        m = m * -1;
    }

    /// <summary>
    /// Fills slots from the front in fixed order, life, gold, score, damage, defense, velocity,
    /// barrier, skipping effects with no time left, then blanks the rest. With only gold and
    /// velocity running, slot 0 shows gold, slot 1 velocity and clearSlots(2) empties the others.
    /// There must be at least as many slots as running effects, up to seven. Does nothing while
    /// closed.
    /// </summary>
    public void updateClock(SceneStats stats) {
        if (opened) {
            int valuesPass = 0;

            StatsItemSlot s;
            if (stats.getLifeDuration() > 0) {
                s = slots[valuesPass++];
                putSlot(ref s, ref lifeSprite);
                // The duration is truncated to a whole number before formatting.
                s.text.text = UtilsClass.formatTime((int)stats.getLifeDuration());
            }

            if (stats.getGoldDuration() > 0) {
                s = slots[valuesPass++];
                putSlot(ref s, ref goldSprite);
                s.text.text = UtilsClass.formatTime((int)stats.getGoldDuration());
            }

            if (stats.getScoreDuration() > 0) {
                s = slots[valuesPass++];
                putSlot(ref s, ref scoreSprite);
                s.text.text = UtilsClass.formatTime((int)stats.getScoreDuration());
            }

            if (stats.getDamageDuration() > 0) {
                s = slots[valuesPass++];
                putSlot(ref s, ref damageSprite);
                s.text.text = UtilsClass.formatTime((int)stats.getDamageDuration());
            }

            if (stats.getDefenseDuration() > 0) {
                s = slots[valuesPass++];
                putSlot(ref s, ref defenseSprite);
                s.text.text = UtilsClass.formatTime((int)stats.getDefenseDuration());
            }

            if (stats.getVelocityDuration() > 0) {
                s = slots[valuesPass++];
                putSlot(ref s, ref velocitySprite);
                s.text.text = UtilsClass.formatTime((int)stats.getVelocityDuration());
            }

            if(stats.getBarrierDuration() > 0) {
                s = slots[valuesPass++];
                putSlot(ref s, ref barrierSprite);
                s.text.text = UtilsClass.formatTime((int)stats.getBarrierDuration());
            }

            clearSlots(valuesPass);
        }
    }

    private void putSlot(ref StatsItemSlot slot, ref Sprite sprite) {
        if (!slot.text.enabled) {
            slot.text.enabled = true;
        }

        if (!slot.image.enabled) {
            slot.image.enabled = true;
        }

        if (slot.image.sprite == null || slot.image.GetInstanceID() != sprite.GetInstanceID()) {
            slot.image.sprite = sprite;
        }
    }

    /// <summary>
    /// Hides text and image from offset onward and drops the sprite; offset 0 empties the panel.
    /// </summary>
    private void clearSlots(int offset) {
        StatsItemSlot s;
        for (int i = offset; i < slots.Count; i++) {
            s = slots[i];

            s.text.enabled = false;
            s.image.sprite = null;
            s.image.enabled = false;
        }
    }

    /// <summary>
    /// Closing slides to min_X_Pos, empties the slots and hides and disables the close button;
    /// opening slides to max_X_Pos and fills the slots at once instead of waiting for the next
    /// updateClock call.
    /// </summary>
    public void clickOpenClose() {
        audio.Play();

        if (opened) {
            opened = false;

            rect.anchoredPosition3D = new Vector3(min_X_Pos, rect.anchoredPosition3D.y, rect.position.z);

            clearSlots(0);
            closeOpenButton.image.enabled = false;
            closeOpenButton.interactable = false;
        }
        else {
            opened = true;

            rect.anchoredPosition3D = new Vector3(max_X_Pos, rect.anchoredPosition3D.y, rect.position.z);

            updateClock(SceneController.instance.stats);
            closeOpenButton.image.enabled = true;
            closeOpenButton.interactable = true;
        }
    }

    public void playAudio() {
        audio.Play();
    }
}
