/*
 * Builds the store entry for the REMOVE_ADS item, the third of the remove-ads group. initialize
 * fills a new StoreFormatMenu with the translated bonus, price and name, and leaves the count slot
 * off. It reads the player's purchase dictionary to show Buy only when no remove-ads id is owned.
 * The constructor calls initialize, getFormat returns the menu, and leftButtonAction starts
 * billing for this id.
 */
using UnityEngine;
using GALRORAProfile;
using StoreFormat;
namespace StoreManager{
	public class Remove_Ads_StoreObjectManager : StoreObjectManager {

		public Remove_Ads_StoreObjectManager() {
			initialize ();
		}

		public override void initialize()
		{
			// The text is "<Bonus term>: <remove ads bonus term>" in the first info slot, and the
			// other five are switched off.
			string bonusTerms = TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Bonus)+": "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Remove_Ads_Bonus);
			// A new menu is made on each call, so re-running initialize reflects the current
			// profile.
			format = new StoreFormatMenu();
			format.setBillingId(Billing.Items.REMOVE_ADS);
			//adiciona os textos de informação sobre o buy
			format.setInfoTexts(bonusTerms, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT);

			string monetaryType = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Cifrao);
			// The currency term, a space, and the translated price are joined.
			string priceTerms = monetaryType+" "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Remove_Ads_price);
			//Adiciona os textos sobre a 3d && os botões
			
			format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,priceTerms);
			// Only the price is active among the 3D texts at this point.
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Remove_Ads));
			
			UserProfile player = UserProfilerLoader.instance.getUserProfile();
			
			// Any record with this key counts as bought, whatever its state.
			if(player.getPurchasesSearcher().ContainsKey(Billing.Items.REMOVE_ADS)){
				format.setLeftButton(StoreFormatMenu.ButtonsType.None);
				format.setEnabledPurchasedTag(true);
			}else if(player.getPurchasesSearcher().ContainsKey(Billing.Items.REMOVE_ADS_100000)||
				     player.getPurchasesSearcher().ContainsKey(Billing.Items.REMOVE_ADS_20000)){
				// Owning one of the other two remove-ads ids hides Buy but leaves the purchased
				// tag off.
				format.setLeftButton(StoreFormatMenu.ButtonsType.None);
			}else{
				// Buy is offered only when all three remove-ads ids are absent.
				format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
			}
			
			format.setCenterButton(StoreFormatMenu.ButtonsType.None);
			format.setRightButton(StoreFormatMenu.ButtonsType.None);
			
			
		}
		
		public override void onClick (GameDialog who, GameDialogButton clicked, int operationReturn){
			//essa implementação é apenas teste
			if(clicked == GameDialogButton.Buy){
				GameDialogButtonConfig buttonConfig = new GameDialogButtonConfig(true,"Foi");
				GameDialogConfig config = new GameDialogConfig(buttonConfig,null,"foi pressionado o buy com "+operationReturn+" quantidades");
				DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Paper,config,this);	
				who.close();
			}else{
				// Non-Buy buttons simply close the clicked dialog.
				who.close();
			}
		}

		public override StoreFormatMenu getFormat(){
			return format;
		}

		public override void leftButtonAction(){
			// This starts billing for the id stored in the menu by setBillingId.
			PremiumBillingController.instance.startPurchaseFlow(Billing.Items.REMOVE_ADS);
		}

		public override void centerButtonAction(){}
		public override void rightButtonAction(){}
		public override bool isEquipped(){
			return false;
		}
	}

}
