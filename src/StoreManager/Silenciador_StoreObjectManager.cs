/*
 * Drives the store menu for the Silenciador upgrade of the weapon held by
 * UpgradeCategoryController. The menu shows the price, the damage bonus and, before purchase, the
 * damage before and after fitting the upgrade. initialize builds the StoreFormatMenu and getFormat
 * rebuilds it on each request. A confirmed dialog in onClick buys the upgrade through
 * StoreBuySystem.addUpgradeWeapon, then refreshes the menu and the controller's weapon entry.
 * getNewDamage works out the after-purchase damage on a cloned copy of the weapon data.
 */
using System;
using System.Collections.Generic;

namespace StoreManager
{
	public class Silenciador_StoreObjectManager : StoreObjectManager
	{
//CONSTRUCTORES
		public Silenciador_StoreObjectManager()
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
			WEAPON_UPGRADES nameUpgrade = WEAPON_UPGRADES.Silenciador;
			
			// No menu is built without weapon info or when the weapon cannot take Silenciador;
			// format then keeps its old value.
			if(info != null && info.getPossibleUpgrade().isPossible(nameUpgrade))
			{
				format = new StoreFormat.StoreFormatMenu();
				bool purchased = isEquipped();
				format.setEnabledPurchasedTag(purchased);
				string price;
				if(!info.getData().existsUpgrade(nameUpgrade))
				{
					price = info.getPossibleUpgrade().getPrice(nameUpgrade).ToString("N");
				}
				else
				{
					price = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchased);
				}
				
				float efficiency = 0.0f; int waits = 0; int bullets = 0;
				info.getPossibleUpgrade().getEfficiencyAndBulletsUpgrade(nameUpgrade,ref efficiency,ref waits,ref bullets);
				// The info line shows efficiency as the damage bonus, so 5 gives "Damage: +5.".
				string info_ = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+": +"+efficiency.ToString()+".";
				string desactivateInfo = StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				
				string statsColumn;
				// Before purchase, the stats column reads current damage "To" new damage, both
				// rounded to whole numbers; once owned, it shows DEACTIVATE_TEXT.
				if(!info.getData().existsUpgrade(nameUpgrade))
				{
					statsColumn = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Damage)+" "+((int)Math.Round(info.getWeaponInformation().getDamage())).ToString()+" "+TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.To)+" "+getNewDamage();
					
				}
				else
				{
					statsColumn = StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT;
				}
				
				string name = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Silencer);
				
				format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, statsColumn, price);
				
				format.setInfoTexts(info_,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,desactivateInfo);
				format.setName(name);
					
				// Buy appears only while the upgrade is neither owned nor equipped.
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
					// addUpgradeWeapon replaces the cache entry through updateInfo, so on success
					// the menu is rebuilt and the controller gets the new entry.
					bool result = StoreBuySystem.getInstance().addUpgradeWeapon(info.getNameWeapon(),WEAPON_UPGRADES.Silenciador,profile);
					this.showMoreGoldDialog(info.getPossibleUpgrade().getPrice(WEAPON_UPGRADES.Silenciador),result);
					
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
			
			// The dialog is closed and data saved through SGBD on every path.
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
			// Confirmation opens only while the silencer is not equipped.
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
			// True only when an equipped Silenciador entry is in the weapon's upgrade list.
			if(info.getData().existsUpgrade(WEAPON_UPGRADES.Silenciador))
			{
				List<Fenvario.WeaponUpgrade> upgrades = info.getData().getUpgrades();
				for (int i = 0; i < upgrades.Count; i++) 
				{
					if(upgrades[i].getUpgrade() == WEAPON_UPGRADES.Silenciador && upgrades[i].isEquipped())
					{
						return true;
					}
				}
			}
			
			return false;
		}
		
//PRIVADA
		private string getNewDamage()
		{
			// Adds an equipped Silenciador to the clone of the recovered data, then has
			// UPGRADE_BONUS compute the bonus of all its upgrades and adds it to the base damage.
			Fenvario.WeaponData data = Fenvario.WeaponData.RECOVERY_WEAPON_DATA(UpgradeCategoryController.instance.getWeaponInfo().getNameWeapon()).clone();
			Fenvario.WeaponUpgrade up = new Fenvario.WeaponUpgrade(WEAPON_UPGRADES.Silenciador);
			up.setEquipped(true);
			
			data.addUpgrade(up);
			
			float dam = 0; int wait = 0; int bullets = 0;
			
			UPGRADE_BONUS.calculateBonusUpgrade(data.getNameWeapon(),data.getUpgrades(),ref dam,ref wait,ref bullets);
			
			// Math.Round rounds halves to even by default, so a sum of 29.5 shows 30 while 28.5
			// shows 28.
			return ((int)Math.Round( UPGRADE_BONUS.getDamageWeapon(data.getNameWeapon())+dam)).ToString();
			
		}
	}
}
