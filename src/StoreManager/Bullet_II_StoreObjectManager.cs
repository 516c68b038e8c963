/*
 * Drives the store menu for the Bullets_II upgrade of the weapon that UpgradeCategoryController
 * currently holds. initialize builds a StoreFormatMenu from that weapon's info, and getFormat
 * rebuilds it on every request. The left button opens a confirmation dialog whose answer arrives
 * in onClick. A confirmed purchase goes through StoreBuySystem.addUpgradeWeapon, after which the
 * menu is rebuilt and the controller gets the refreshed weapon entry. The upgrade is shown blocked
 * until the weapon owns Bullets_I.
 */
using System.Collections.Generic;

namespace StoreManager
{
	public class Bullet_II_StoreObjectManager: StoreObjectManager
	{
//CONSTRUCTORES
		public Bullet_II_StoreObjectManager()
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
			WEAPON_UPGRADES nameUpgrade = WEAPON_UPGRADES.Bullets_II;
			
			// With no weapon info, or a weapon that cannot take Bullets_II, format is left as it
			// was.
			if(info != null && info.getPossibleUpgrade().isPossible(nameUpgrade))
			{
				format = new StoreFormat.StoreFormatMenu();
				bool blocked = this.isBlocked(info);
				format.setEnabledBlockTag(blocked);
				
				bool purchased = isEquipped();
				format.setEnabledPurchasedTag(purchased);
				
				format.setBlockText(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Need_Bullet_I));
				string price;
				if(!info.getData().existsUpgrade(nameUpgrade))
				{
					// While the upgrade is not owned, the price is shown with the N format (group
					// separators and decimals); once owned, the Purchased term is shown instead.
					price = info.getPossibleUpgrade().getPrice(nameUpgrade).ToString("N");
				}
				else
				{
					price = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased);
				}
				
				float efficiency = 0.0f; int waits = 0; int bullets = 0;
				// The bullet gain shown is the waits value, so 4 gives "Bullets: +4.".
				info.getPossibleUpgrade().getEfficiencyAndBulletsUpgrade(nameUpgrade,ref efficiency,ref waits,ref bullets);
				string desactivateInfo = StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				string stats = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullets)+": +"+waits.ToString()+".";

				
				string name = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bullet_capacity_II);
				
				// A blocked upgrade shows no price or stats; every text is DEACTIVATE_TEXT.
				if(blocked)
				{
					format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT);
					format.setInfoTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT);
				}
				else
				{
					format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,price);
					
					format.setInfoTexts(stats,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT);
				}

				
				format.setName(name);
					
				// Buy appears only when the upgrade is not owned, not equipped and not blocked.
				if(!info.getData().existsUpgrade(nameUpgrade) && !purchased && !blocked)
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
					// addUpgradeWeapon replaces the cached weapon entry through updateInfo. On
					// success the menu is rebuilt and the controller is handed the new entry from
					// getInfo.
					bool result = StoreBuySystem.getInstance().addUpgradeWeapon(info.getNameWeapon(),WEAPON_UPGRADES.Bullets_II,profile);
					this.showMoreGoldDialog(info.getPossibleUpgrade().getPrice(WEAPON_UPGRADES.Bullets_II), result);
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
			
			// Whatever was clicked, the dialog is closed and data is saved through SGBD.
			who.close();
			SGBD.saveData();
		}
		
		private bool isBlocked(StoreWeaponInformation info)
		{
			// Blocked means the weapon lacks Bullets_I; owning it is enough, whether equipped or
			// not.
			if(!info.getData().existsUpgrade(WEAPON_UPGRADES.Bullets_I))
			{
				return true;
			}
			return false;
		}
		
		public override StoreFormat.StoreFormatMenu getFormat()
		{
			// Rebuilt on every request so ownership and blocking reflect the latest purchase.
			if(UpgradeCategoryController.instance != null)
			{
				this.initialize();
			}
			
			return format;
		}
		
		public override void leftButtonAction()
		{
			bool equipped = this.isEquipped();
			// The confirmation dialog opens only while Bullets_II is not equipped.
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
			// True only when an equipped Bullets_II entry exists in the weapon's upgrade list;
			// owning it unequipped gives false.
			if(info.getData().existsUpgrade(WEAPON_UPGRADES.Bullets_II))
			{
				List<Fenvario.WeaponUpgrade> upgrades = info.getData().getUpgrades();
				for (int i = 0; i < upgrades.Count; i++) 
				{
					if(upgrades[i].getUpgrade() == WEAPON_UPGRADES.Bullets_II && upgrades[i].isEquipped())
					{
						return true;
					}
				}
			}
			
			return false;
		}
	}
}
