/*
 * Builds the store entry for the REMOVE_ADS_100000 item, one of three remove-ads items checked
 * together. initialize fills a new StoreFormatMenu with translated bonus, price and name texts,
 * with no purchase count. It shows Buy only when the player owns none of the three remove-ads ids.
 * The constructor calls initialize, getFormat returns the menu, and leftButtonAction starts
 * billing for this id.
 */
using UnityEngine;
using GALRORAProfile;
using StoreFormat;
namespace StoreManager{
	public class Remove_Ads_100000_Gold_StoreObjectManager : StoreObjectManager {

		public Remove_Ads_100000_Gold_StoreObjectManager() {
			initialize ();
		}

		public override void initialize()
		{
			// The first info slot reads "<Bonus term>: <item bonus term>", and the other five are
			// off.
			string bonusTerms = TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Bonus)+": "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Remove_Ads_100000_Gold_Bonus);
			// A new menu is made each call, so repeated calls rebuild it from the current profile.
			format = new StoreFormatMenu();
			format.setBillingId(Billing.Items.REMOVE_ADS_100000);
			//adiciona os textos de informação sobre o buy
			format.setInfoTexts(bonusTerms, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT);

			
			string monetaryType = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Cifrao);
			// The price is the currency term, one space, then the translated price.
			string priceTerms = monetaryType+" "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Remove_Ads_100000_price);


			//Adiciona os textos sobre a 3d && os botões
			
			format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,priceTerms);
			// Both 3D text slots except the price are already off, so no count is shown for this
			// item.
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Remove_Ads_100000_Gold));
			
			
			UserProfile player = UserProfilerLoader.instance.getUserProfile();
			
			// Only the key's presence is tested, not the record's state, so any record of this id
			// counts as owned.
			if(player.getPurchasesSearcher().ContainsKey(Billing.Items.REMOVE_ADS_100000)){
				format.setLeftButton(StoreFormatMenu.ButtonsType.None);
				format.setEnabledPurchasedTag(true);
			}else if(player.getPurchasesSearcher().ContainsKey(Billing.Items.REMOVE_ADS_20000)||
				player.getPurchasesSearcher().ContainsKey(Billing.Items.REMOVE_ADS)){
				// Owning either of the other two remove-ads items hides Buy, but the purchased tag
				// stays off because this item itself was not bought.
				format.setLeftButton(StoreFormatMenu.ButtonsType.None);
			}else{
				// Buy appears only when none of the three remove-ads ids is in the record.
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
				// Every branch closes the clicked dialog; on Buy, a Paper dialog reporting
				// operationReturn is shown first.
				who.close();
			}else{
				who.close();
			}
		}

		public override StoreFormatMenu getFormat(){
			return format;
		}

		public override void leftButtonAction(){
			// This is the same id stored by setBillingId.
			PremiumBillingController.instance.startPurchaseFlow(Billing.Items.REMOVE_ADS_100000);
		}

		public override void centerButtonAction(){}
		public override void rightButtonAction(){}
		public override bool isEquipped(){
			return false;
		}
	}

}
