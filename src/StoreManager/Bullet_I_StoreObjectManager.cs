/*
 * Drives the store menu for the Bullets_I upgrade of the weapon held by UpgradeCategoryController.
 * initialize turns that weapon's info into a StoreFormatMenu, and getFormat rebuilds it whenever
 * the controller exists. The left button opens a confirmation dialog handled in onClick. A
 * confirmed purchase runs StoreBuySystem.addUpgradeWeapon and, on success, rebuilds the menu and
 * refreshes the controller's weapon entry. This upgrade has no prerequisite, so it is never shown
 * blocked.
 */
using System.Collections.Generic;

namespace StoreManager
{
	public class Bullet_I_StoreObjectManager: StoreObjectManager
	{
//CONSTRUCTORES
		public Bullet_I_StoreObjectManager()
		{
			if(UpgradeCategoryController.instance != null) //Hago esto para que cuando se cree la primera vez no tenga que generar toda la información en este constructor,
			{												//la generrará en init cuando se inicialice el singleton UpgradeCategoryController.
				initialize();
			}
		}
//MÉTODOS
		public override void initialize()
		{
			StoreWeaponInformation info = UpgradeCategoryController.instance.getWeaponInfo ();
			WEAPON_UPGRADES nameUpgrade = WEAPON_UPGRADES.Bullets_I;
			
			// Nothing is built when there is no weapon info or the weapon cannot take Bullets_I;
			// format keeps its previous value.
			if(info != null && info.getPossibleUpgrade().isPossible(nameUpgrade))
			{
				format = new StoreFormat.StoreFormatMenu();
				bool purchased = isEquipped();
				format.setEnabledPurchasedTag(purchased);
				string price;
				if(!info.getData().existsUpgrade(nameUpgrade))
				{
					// The price appears with the N format only while the upgrade is not owned;
					// after that, the Purchased term replaces it.
					price = info.getPossibleUpgrade().getPrice(nameUpgrade).ToString("N");
				}
				else
				{
					price = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased);
				}
				
				float efficiency = 0.0f; int waits = 0; int bullets = 0;
				info.getPossibleUpgrade().getEfficiencyAndBulletsUpgrade(nameUpgrade,ref efficiency,ref waits,ref bullets);
				string desactivateInfo = StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				// The bullet gain text uses waits, so 3 gives "Bullets: +3.".
				string stats = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets)+": +"+waits.ToString()+".";
				
				string name = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullet_capacity_I);
				
				format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,price);
				
				format.setInfoTexts(stats,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT);
				format.setName(name);
					
				// Buy is offered only while the upgrade is neither owned nor equipped; otherwise
				// the left button is hidden.
				if(!info.getData().existsUpgrade(nameUpgrade) && !purchased)
				{
					format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Buy);
				}
				else
				{
					format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
				}
				format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
				format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.Return);
					 
			}			
		}


//EXTERN EVENTS
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn)
		{	
			if(who.whoIAM() == DIALOG_TYPE.Confirmation)
			{
				if(clicked == GameDialogButton.BUTTON_1)
				{
					StoreWeaponInformation info = UpgradeCategoryController.instance.getWeaponInfo();
					GALRORAProfile.UserProfile profile = UserProfilerLoader.instance.getUserProfile();
					// On success the menu is rebuilt and the controller gets the fresh cache
					// entry, since addUpgradeWeapon replaced it through updateInfo.
					bool result = StoreBuySystem.getInstance().addUpgradeWeapon(info.getNameWeapon(),WEAPON_UPGRADES.Bullets_I,profile);
					this.showMoreGoldDialog(info.getPossibleUpgrade().getPrice(WEAPON_UPGRADES.Bullets_I), result);
					if(result)
					{
						this.initialize();
						StoreSystemController.instance.setFormat(format);
						UpgradeCategoryController.instance.setWeaponInfo(StoreBuySystem.getInstance().getInfo(info.getNameWeapon()));
					}
				}
			}
			
			else if (who.whoIAM() == DIALOG_TYPE.More_Gold)
			{
				if(clicked == GameDialogButton.BUTTON_1)
				{
					goToBuyGold();
				}
				
				who.close();
			}
			
			// Every path closes the dialog and saves data through SGBD.
			who.close();
			SGBD.saveData();
		}
		
		public override StoreFormat.StoreFormatMenu getFormat()
		{
			if(UpgradeCategoryController.instance != null)
			{
				this.initialize();
			}
			
			return format;
		}
		
		public override void leftButtonAction()
		{
			// Confirmation opens only while Bullets_I is not equipped.
			bool equipped = this.isEquipped();
			if(!equipped)
			{
				showConfirmationDialog();
			}
		}
		public override void centerButtonAction()
		{	
			
		}
		public override void rightButtonAction()
		{
			UpgradeCategoryController.instance.returnToOwner();
		}
		
//GET Y SET
		public override bool isEquipped()
		{
			StoreWeaponInformation info = UpgradeCategoryController.instance.getWeaponInfo();
			// True only if the upgrade list holds an equipped Bullets_I; an owned but unequipped
			// one gives false.
			if(info.getData().existsUpgrade(WEAPON_UPGRADES.Bullets_I))
			{
				List<Fenvario.WeaponUpgrade> upgrades = info.getData().getUpgrades();
				for (int i = 0; i < upgrades.Count; i++) 
				{
					if(upgrades[i].getUpgrade() == WEAPON_UPGRADES.Bullets_I && upgrades[i].isEquipped())
					{
						return true;
					}
				}
			}
			
			return false;
		}
		
		
	}
}
