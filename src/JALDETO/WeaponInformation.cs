/*
 * Builds a snapshot of one weapon's stats from UPGRADE_BONUS lookups. The constructor does all the
 * work and the getters only read fields. Price and cartridge price always come from the weapon
 * name. Damage, cartridge capacity and shots per minute come from upgraded values when weapon data
 * is given, and from base values otherwise. Any bullets in that data are split into loaded and
 * reserve counts.
 */
using UnityEngine;
using JALDETO;
namespace JALDETO {
	public class WeaponInformation {
			
		private float damage;
		private float price;
		private float cartridgePrice;
		private int cartridgeCapacity;
		private int spm;
		private int actualCartridge;
		private int reserveCartridge;

		public WeaponInformation ( Fenvario.WeaponData data, WEAPON_NAMES name ){
			
			price = UPGRADE_BONUS.getPriceWeapon ( name );
			cartridgePrice = UPGRADE_BONUS.getCartridgePrice ( name );
			if ( data != null ){
				UPGRADE_BONUS.getUpgradeDamage ( data.getNameWeapon (), data.getUpgrades (), ref damage, ref cartridgeCapacity, ref spm );
				// Must run after the upgrade lookup, because the split compares bullets against
				// the upgraded cartridgeCapacity.
				calculateCartridge ( data );
			}
			else {
				// With null data, base stats are used and both ammo counts are zero.
				damage = UPGRADE_BONUS.getDamageWeapon ( name );
				
				cartridgeCapacity =  UPGRADE_BONUS.getCartridgeWeapon ( name );
				spm = UPGRADE_BONUS.getShotPerMinute ( name );
				actualCartridge = 0;
				reserveCartridge = 0;
			}
		}

		public float getDamage (){
			return damage;
		}

		public float getPriceWeapon (){
			return price;
		}

		public float getCartridgePrice (){
			
			return cartridgePrice;
		}

		public int getCartridgeCapacity (){
			
			return cartridgeCapacity;
		}

		public int getShotPerMinute (){
			
			return spm;
		}

		public int getAmountActualCartridge (){
			
			return actualCartridge;
		}

		public int getAmountReserveCartridge (){
			
			return reserveCartridge;
		}

		private void calculateCartridge ( Fenvario.WeaponData data ){
			int amount = data.getBullets ();
			// Example: capacity 30 and 75 bullets give 30 loaded and 45 in reserve, while 20
			// bullets give 20 loaded and 0 in reserve.
			if ( amount >= cartridgeCapacity ) {
				actualCartridge = cartridgeCapacity;
				reserveCartridge = amount - cartridgeCapacity;
			}
			else {
				actualCartridge = amount;
				reserveCartridge = 0;
			}
		}
	}
}
