/*
 * Adds one primary cartridge when bound. A positive result code rejects the item: code 1 shows the
 * no-space notice and code 2 the no-gun notice, each at most once until an add succeeds, and both
 * return DO_NOTHING. Zero or a negative code resets the notices and counts as applied.
 */
using UnityEngine;

public class PrimaryBulletGunAction : ItemSceneBase {

	public override sbyte bind(SceneStats stats){
		sbyte check = WeaponReference.gerenciadorArma.addCartridgePrimary (1);
		// Any positive code rejects the pickup, including codes other than 1 and 2, which show no
		// dialog at all.
		if (check > 0) {
			switch (check)
			{
			case 1:
				// Repeated failures of the same kind stay silent until resetNotifyValues clears
				// the flag.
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
	/// Static, so every instance of this class shares the once-only state; it is separate from the
	/// flags of the secondary cartridge action.
	/// </summary>
	private static bool notifyNoWeaponFound = false;
	private static bool notifyNoSpace;
	
	public static void resetNotifyValues(){
		notifyNoWeaponFound = false;
		notifyNoSpace = false;
	}
}
