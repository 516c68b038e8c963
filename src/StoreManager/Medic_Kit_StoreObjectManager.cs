/*
 * Builds the store entry for the MEDIC_KIT item. initialize makes a new StoreFormatMenu and fills
 * in the translated bonus, name and price. It checks the player's purchase dictionary for this id
 * to choose between Buy and the purchased tag and to write the consumed count. The constructor
 * runs initialize at once, getFormat returns the menu, and leftButtonAction starts the purchase
 * flow for the same id.
 */
using UnityEngine;
using GALRORAProfile;
using StoreFormat;
namespace StoreManager{
	public class Medic_Kit_StoreObjectManager : StoreObjectManager {

		public Medic_Kit_StoreObjectManager() {
			initialize ();
		}

		public override void initialize()
		{
			// The format is "<Bonus term>: <medic kit bonus term>", and only this first info slot
			// is shown.
			string bonusTerms = TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Bonus)+": "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Medic_Kit_Bonus);
			// Each call replaces format with a new menu rather than editing the old one.
			format = new StoreFormatMenu();
			format.setBillingId(Billing.Items.MEDIC_KIT);
			//adiciona os textos de informação sobre o buy
			format.setInfoTexts(bonusTerms, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT);

			
			string monetaryType = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Cifrao);
			// The currency term and the price term are joined by a single space.
			string priceTerms = monetaryType+" "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Medic_Kit_price);
			
			//Adiciona os textos sobre a 3d && os botões
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Medic_Kit));
			// This is the count shown when the player has no record of this item.
			string countPurchases = "0x";
			
			UserProfile player = UserProfilerLoader.instance.getUserProfile();
			
			
			if(player.getPurchasesSearcher().ContainsKey(Billing.Items.MEDIC_KIT)){
				
				UserPurchase purchased = player.getPurchasesSearcher()[Billing.Items.MEDIC_KIT];
				
				// A CONSUMED record puts Buy back. Any other state is treated as owned, so Buy is
				// hidden and the purchased tag is on.
				if(purchased.state == UserPurchaseState.CONSUMED){
					format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
				}else{
					format.setLeftButton(StoreFormatMenu.ButtonsType.None);
					format.setEnabledPurchasedTag(true);
				}
				// This is written in either state, e.g. countConsumed 1 gives "1x".
				countPurchases = purchased.countConsumed+"x";
			}else{
				format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
			}
			
			// The first slot is off, the middle is the count, and the last is the price.
			format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT,countPurchases,priceTerms);
			
			format.setCenterButton(StoreFormatMenu.ButtonsType.None);
			format.setRightButton(StoreFormatMenu.ButtonsType.None);
			
			
		}
		
		public override void onClick (GameDialog who, GameDialogButton clicked, int operationReturn){
			//essa implementação é apenas teste
			if(clicked == GameDialogButton.Buy){
				GameDialogButtonConfig buttonConfig = new GameDialogButtonConfig(true,"Foi");
				GameDialogConfig config = new GameDialogConfig(buttonConfig,null,"foi pressionado o buy com "+operationReturn+" quantidades");
				// On Buy, a Paper dialog reports operationReturn.
				DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Paper,config,this);	
				who.close();
			}else{
				// The clicked dialog is closed whichever button was pressed.
				who.close();
			}
		}

		public override StoreFormatMenu getFormat(){
			return format;
		}

		public override void leftButtonAction(){
			PremiumBillingController.instance.startPurchaseFlow(Billing.Items.MEDIC_KIT);
		}

		public override void centerButtonAction(){}
		public override void rightButtonAction(){}
		public override bool isEquipped(){
			// This is always false; the kit is never shown as equipped.
			return false;
		}
	}

}
