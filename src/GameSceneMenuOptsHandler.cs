/*
 * Options panel over the pause menu: from Start it blocks its owner, which setOwner must supply
 * first, and when closed by button or Escape it unblocks the owner and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSceneMenuOptsHandler : MonoBehaviour {

    public Text buttonSave;
    public Text buttonCancel;

    private GameSceneMenuHandler owner;

	void Start () {
        buttonSave.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Save);
        buttonCancel.text = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Cancel);

        owner.setIsBlocked(true);
    }
	
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            closeOptions();
        }
	}

    public void closeOptions() {
        owner.setIsBlocked(false);
        Destroy(gameObject);
    }

    public void setOwner(GameSceneMenuHandler owner) {
        this.owner = owner;
    }
}
