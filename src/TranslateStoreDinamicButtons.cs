/*
 * Picks per-language button sprites. Awake finds the configured language's position in the
 * language array, and each getter returns the sprite at that position from its own array, so every
 * sprite array must line up with the language array.
 */
using UnityEngine;

public class TranslateStoreDinamicButtons : MonoBehaviour {

	public SystemLanguage[] language;

	public Sprite[] equipSprite;
	public Sprite[] bulletsSprite;
    public Sprite[] buySprite;
    public Sprite[] returnSprite;
    public Sprite[] useSprite;
    public Sprite[] activateSprite;
    public Sprite[] deactivateSprite;
    public Sprite[] upgradesSprite;

	private int indexLanguage;
	void Awake(){

		SystemLanguage languageConfigured = SettingsController.instance.getSettingsData ().getLanguage();

		// If no language matches, the index stays 0 and the first entry of each array is used.
		for (int i = 0; i < language.Length; i++) {
			if(language[i] == languageConfigured){
				indexLanguage = i;
				break;
			}
		}
	}

	public Sprite getEquipSprite(){
		return equipSprite [indexLanguage];
	}

	public Sprite getBulletsSprite(){
		return bulletsSprite [indexLanguage];
	}

    public Sprite getBuySprite()
    {
        return buySprite[indexLanguage];
    }
    
    public Sprite getReturnSprite()
    {
        return returnSprite[indexLanguage];
    }

    public Sprite getUseSprite()
    {
        return useSprite[indexLanguage];
    }

    public Sprite getActivateSprite()
    {
        return activateSprite[indexLanguage];
    }

    public Sprite getDeactivateSprite()
    {
        return deactivateSprite[indexLanguage];
    }

    public Sprite getUpgradesSprite()
    {
        return upgradesSprite[indexLanguage];
    }
}
