/*
 * Adds one secondary cartridge when bound. A positive result code rejects the item: code 1 shows
 * the no-space notice and code 2 the no-gun notice, each only once until an add succeeds, and the
 * rejection returns DO_NOTHING. Zero or a negative code clears both notices and counts as applied.
 */
using UnityEngine;

public class SecondaryBulletGunAction : ItemSceneBase {

	public override sbyte bind(SceneStats stats){
		sbyte check = WeaponReference.gerenciadorArma.addCartridgeSecundary (1);
		// Positive codes other than 1 and 2 also reject the pickup, but without any dialog.
		if (check > 0) {
			switch (check)
			{
			case 1:
				// The flag keeps the dialog from reappearing on every failed pickup until
				// resetNotifyValues runs.
				if(!notifyNoSpace){
					DIALOG_BOX.SHOW_GUIDE_DIALOG (TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Enough_space_cartridge), 
					                     null, 5.0f);
					notifyNoSpace = true;
				}	
				break;
			case 2:
				if(!notifyNoWeaponFound){
					DIALOG_BOX.SHOW_GUIDE_DIALOG (TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Not_have_a_gun_cartridge), 
					                     null, 5.0f);
					notifyNoWeaponFound = true;
				}
				break;
			}

			return ItemSceneBase.DO_NOTHING;
		}

		resetNotifyValues ();
		return ItemSceneBase.OK_APPLY;
	}

	/// <summary>
	/// Static and private to this class, so all secondary cartridge pickups share one notice state,
	/// kept apart from the primary action's flags.
	/// </summary>
	private static bool notifyNoWeaponFound = false;
	private static bool notifyNoSpace;
	
	public static void resetNotifyValues(){
		notifyNoWeaponFound = false;
		notifyNoSpace = false;
	}
}
