/*
 * Passes 9999 to both the primary and secondary cartridge adders, ignores their results, and
 * reports the item as applied.
 */
using UnityEngine;

public class FullBulletsAction : ItemSceneBase {

	public override sbyte bind(SceneStats stats){
		WeaponReference.gerenciadorArma.addCartridgePrimary(9999);
		WeaponReference.gerenciadorArma.addCartridgeSecundary(9999);
		return ItemSceneBase.OK_APPLY;
	}

}
