using UnityEngine;

/// <summary>
/// Startup setup: the language is set in Awake so translations exist before any Start methods read
/// them; graphics and default weapons are applied in Start.
/// </summary>
public class LanguageDetected : MonoBehaviour {

    void Awake() {
        setLanguage();
    }

	// Use this for initialization
	void Start () {

        // The current resolution is recorded as the maximum before graphics settings are applied,
        // because the apply step may use these values.
        GRAPHICS_SETTINGS_CHANGE.MAX_SCREEN_WIDTH = Screen.currentResolution.width;
        GRAPHICS_SETTINGS_CHANGE.MAX_SCREEN_HEIGHT = Screen.currentResolution.height;

        GRAPHICS_SETTINGS_CHANGE.APPLY_GRAPHICS_SETTINGS();

        setDefaultWeapons();
	}

    //seta a lingua no comeco do jogo
    private void setLanguage() {
        Config.ConfigurationData data = Config.ConfigurationData.RECOVERY_DATA();
        TranslatorFactory.setTranslater(TranslatorFactory.getLanguageITranslator(data.getLanguage()));
    }

    //coloca armar "default" no inicio do jogo caso nao haja armas
    private void setDefaultWeapons() {
        //se nao existe arma beretta (primeira arma), adiciono as armas padrao
        if(!Fenvario.WeaponData.HAS_WEAPON_DATA(WEAPON_NAMES.Beretta)) {
            //quantidade minima de cartuchos eh igual a 10, 500 de ouro para comprar outras armas
            int cartridge = 10;
            // The per-weapon cartridge value is multiplied by the starting 10 cartridges.
            int cartridgeInWeapon = UPGRADE_BONUS.getCartridgeWeapon(WEAPON_NAMES.Beretta) * cartridge;

            Fenvario.WeaponData beretta = new Fenvario.WeaponData(cartridgeInWeapon, WEAPON_TYPE.Secundary, WEAPON_NAMES.Beretta);
            beretta.setEquippedWeapon(true);
            Fenvario.WeaponData knife = new Fenvario.WeaponData(0, WEAPON_TYPE.White, WEAPON_NAMES.Faca);
            knife.setEquippedWeapon(true);


            Fenvario.WeaponData.SAVE_WEAPON_DATA(beretta, false);
            Fenvario.WeaponData.SAVE_WEAPON_DATA(knife, false);

            UserProfilerLoader.instance.getUserProfile().sumGoldWithoutAccumulate(500L);
            UserProfilerLoader.instance.saveUserProfile(UserProfilerLoader.instance.getUserProfile(), true);
        }

        //resetando a quantidade de balas da arma padrao.
        Fenvario.WeaponData weaponData = Fenvario.WeaponData.RECOVERY_WEAPON_DATA(WEAPON_NAMES.Beretta);
        weaponData.setBullets(int.MaxValue);
        Fenvario.WeaponData.SAVE_WEAPON_DATA(weaponData, false);
    }

}
