/*
 * Builds the store entry for the DEFENSIVE_KIT item. initialize fills a new StoreFormatMenu with
 * translated bonus, name, price and purchase-count texts. It decides whether the left button is
 * Buy by looking up this id in the player's purchase dictionary. The constructor calls initialize,
 * so getFormat returns a filled menu from the start. leftButtonAction sends the same id to the
 * billing controller.
 */
using UnityEngine;
using GALRORAProfile;
using StoreFormat;
namespace StoreManager{
	public class Defensive_Kit_StoreObjectManager : StoreObjectManager {

		public Defensive_Kit_StoreObjectManager() {
			initialize ();
		}

		public override void initialize()
		{
			// The text is built as "<Bonus term>: <kit bonus term>", and it fills only the first
			// info slot. The other five slots are switched off.
			string bonusTerms = TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Bonus)+": "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Defensive_Kit_Bonus);
			// A new menu is made each call, so repeated calls replace format rather than edit it.
			format = new StoreFormatMenu();
			format.setBillingId(Billing.Items.DEFENSIVE_KIT);
			//adiciona os textos de informação sobre o buy
			format.setInfoTexts(bonusTerms, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT);

			
			string monetaryType = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Cifrao);
			// The price text is the translated currency term, one space, then the translated price
			// term.
			string priceTerms = monetaryType+" "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Defensive_Kit_price);
			
			//Adiciona os textos sobre a 3d && os botões
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Defensive_Kit));
			// This is the default for a player with no record of this item.
			string countPurchases = "0x";
			
			UserProfile player = UserProfilerLoader.instance.getUserProfile();
			
			
			if(player.getPurchasesSearcher().ContainsKey(Billing.Items.DEFENSIVE_KIT)){
				
				UserPurchase purchased = player.getPurchasesSearcher()[Billing.Items.DEFENSIVE_KIT];
				
				// Any state other than CONSUMED hides Buy and turns on the purchased tag.
				if(purchased.state == UserPurchaseState.CONSUMED){
					format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
				}else{
					format.setLeftButton(StoreFormatMenu.ButtonsType.None);
					format.setEnabledPurchasedTag(true);
				}
				// The count is written whatever the state, e.g. countConsumed 0 gives "0x" and 5
				// gives "5x".
				countPurchases = purchased.countConsumed+"x";
			}else{
				format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
			}
			
			// The first 3D slot is off, the second shows the count, and the third shows the price.
			format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT,countPurchases,priceTerms);
			
			format.setCenterButton(StoreFormatMenu.ButtonsType.None);
			format.setRightButton(StoreFormatMenu.ButtonsType.None);
			
			
		}
		
		public override void onClick (GameDialog who, GameDialogButton clicked, int operationReturn){
			//essa implementação é apenas teste
			if(clicked == GameDialogButton.Buy){
				// On Buy, a Paper dialog reports the operationReturn value.
				GameDialogButtonConfig buttonConfig = new GameDialogButtonConfig(true,"Foi");
				GameDialogConfig config = new GameDialogConfig(buttonConfig,null,"foi pressionado o buy com "+operationReturn+" quantidades");
				DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Paper,config,this);	
				// Both branches close the dialog that raised the click.
				who.close();
			}else{
				who.close();
			}
		}

		public override StoreFormatMenu getFormat(){
			return format;
		}

		public override void leftButtonAction(){
			PremiumBillingController.instance.startPurchaseFlow(Billing.Items.DEFENSIVE_KIT);
		}

		public override void centerButtonAction(){}
		public override void rightButtonAction(){}
		public override bool isEquipped(){
			// This always returns false, so the kit is never reported as equipped.
			return false;
		}
	}

}
