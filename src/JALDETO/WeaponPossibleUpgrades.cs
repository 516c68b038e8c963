/*
 * Records which upgrades a named weapon supports, mapped to the value getPrice reports. The
 * constructor asks UPGRADE_BONUS about every WEAPON_UPGRADES value and keeps only those whose
 * fifth out argument is not treated as zero. isPossible and getPrice read that map. The efficiency
 * lookup skips the map and calls UPGRADE_BONUS again.
 */
using UnityEngine;
using System.Collections.Generic;
using JALDETO;

namespace JALDETO {
	public class WeaponPossibleUpgrades {
		

		private Dictionary< WEAPON_UPGRADES, float > possibleUpgrades;
		private WEAPON_NAMES name;

		public WeaponPossibleUpgrades ( WEAPON_NAMES name ){
			this.name = name;
			possibleUpgrades = new Dictionary< WEAPON_UPGRADES, float >();
			WEAPON_UPGRADES [] ups = ( WEAPON_UPGRADES[] ) System.Enum.GetValues ( typeof ( WEAPON_UPGRADES ) ); 
			for ( int i = 0; i < ups.Length; i++ ){
				float bonus = 0;
				float efficiency = 0;
				int bullets = 0;
				int rpm = 0;
				UPGRADE_BONUS.getBonusAndPriceUpgrade ( name, ups[ i ], ref efficiency, ref bullets , ref bonus, ref rpm );
				// Values that comparisonFloatValues treats as equal to 0 (third argument 0.2) are
				// left out, so isPossible returns false for them.
				if ( !UtilsClass.comparisonFloatValues ( bonus, 0, 0.2f ) ){
					possibleUpgrades.Add( ups[ i ], bonus );
				}
				
			}
		}

		public Dictionary< WEAPON_UPGRADES, float > getPossiblesUpgrades (){
			return possibleUpgrades;
		}

		public bool isPossible ( WEAPON_UPGRADES up ){
			return getPossiblesUpgrades ().ContainsKey ( up );
		}

		/// <summary>
		/// An upgrade missing from the map returns 0 rather than throwing KeyNotFoundException.
		/// </summary>
		public float getPrice ( WEAPON_UPGRADES up ){
			if ( isPossible ( up ) ){
				return getPossiblesUpgrades ()[ up ];
			}

			return 0;
		}

		public void getEfficiencyAndBulletsUpgrade ( WEAPON_UPGRADES up, ref float efficiency, ref int bullets, ref int rpm ){
			// The price out value is thrown away; only efficiency, bullets and rpm reach the
			// caller.
			float price = 10f;
			UPGRADE_BONUS.getBonusAndPriceUpgrade ( name, up, ref efficiency, ref bullets, ref price, ref rpm );
		}
	}
}
