/*
 * Menu entry for one game mode. On Start it fills its two Text fields with translated title and
 * description. On click it stores modeType in MissionSceneManager.instance and then calls next.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeItemController : MonoBehaviour {

    public MissionProperties.GameModeType modeType;
    public Text titleMode;
    public Text descriptionMode;
    public TRANSLATABLE_TERMS titleTerm;
    public TRANSLATABLE_TERMS descriptionTerm;

	// Use this for initialization
	void Start () {
        // The translator is read here, so it must already be set before this component's Start
        // runs.
        titleMode.text = TranslatorFactory.getTranslater().getTerm(titleTerm);
        descriptionMode.text = TranslatorFactory.getTranslater().getTerm(descriptionTerm);
	}
	
	public void clickMode() {
        MissionSceneManager.instance.setGameMode(modeType);
        MissionSceneManager.instance.next();
    }
}
