/*
 * Static registry through which weapons and the weapon manager reach each other.
 * finalizedReferences clears the component references and the reload flag, and destroys the
 * current TracePathWayPoint instance.
 */
using UnityEngine;

public static class WeaponReference {

	public static PrimaryWeapon primaryWeaponReference;
	public static PrimaryWeapon secondWeaponReference;
	public static WhiteWeapon whiteWeaponReference;

	public static GerenciaArma gerenciadorArma;

	public static GameObject primaryWeapon;
	public static GameObject secundaryWeapon;
	public static GameObject whiteWeapon;

	public static void finalizedReferences(){
		primaryWeaponReference = null;
		secondWeaponReference = null;
		whiteWeaponReference = null;

		gerenciadorArma = null;

		MovementListener.reloadedGun = false;

		TracePathWayPoint.TPWPInstance.destroyActualInstance ();
		TracePathWayPoint.TPWPInstance = null;
	}

}
