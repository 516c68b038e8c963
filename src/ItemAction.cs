/*
 * Routes a pickup's numeric ID to its effect: ID 1 passes the value to addMunicao and ID 3 passes
 * it to acrLife, while IDs 0 and 2 and any unmatched ID do nothing.
 */
using UnityEngine;

public class ItemAction
{
		
		public void itemAction (int ID, float value)
		{
				switch (ID) {
				case 0:
						actionID0 ();
						break;
				case 1:
						actionID1 (value);
						break;
				case 2:
						actionID2 ();
						break;
				case 3:
						actionID3 (value);
						break;
				}
		}

		void actionID0 ()
		{
		}

		void actionID1 (float value)
		{
				// The cast truncates toward zero, so a value of 2.9 passes 2.
				WeaponReference.gerenciadorArma.addMunicao ((int)value);
		}

		void actionID2 ()
		{
		}

		void actionID3 (float value)
		{
				CharacterLifeController.lifeCharacterReference.acrLife (value);
		}
}
