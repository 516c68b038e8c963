/*
 * Turns stick movement into firing. While the character can move, onMove fires the weapon at a
 * fixed 1.0 regardless of power or angle; onStationary stops firing when a weapon exists.
 */
using UnityEngine;

public class ShotCommander : IShotListener {

	
	public ShotCommander () {

	}

	public void initialize (MonoBehaviour sender) {

	}
	
	public void onMove (float power, float angle) {
		if (CharacterLifeController.lifeCharacterReference.canMove()) {
			WeaponReference.gerenciadorArma.shot(1.0f);
		}
	}
	
	public void onStationary () {
		if (WeaponReference.gerenciadorArma != null) {
			WeaponReference.gerenciadorArma.notShot();
		}
	}
	
	public bool canMove(){
		return CharacterLifeController.lifeCharacterReference.canMove();
	}
}
