/*
 * Builds the store entry for the INVESTMENT_KIT item. initialize fills a fresh StoreFormatMenu
 * with translated texts and reads the player's purchase record for this id. From that record it
 * sets the Buy button, the purchased tag and the count shown. The constructor calls initialize, so
 * the menu exists before getFormat is used. leftButtonAction starts billing for the same id.
 */
using UnityEngine;
using GALRORAProfile;
using StoreFormat;
namespace StoreManager{
	public class Investiment_Kit_StoreObjectManager : StoreObjectManager {

		public Investiment_Kit_StoreObjectManager() {
			initialize ();
		}

		public override void initialize()
		{
			// The text is "<Bonus term>: <investment kit bonus term>", and it is the only info
			// slot that stays visible.
			string bonusTerms = TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Bonus)+": "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Investment_Kit_Bonus);
			// A new menu is made on every call, so calling initialize again rebuilds the entry
			// from the current profile.
			format = new StoreFormatMenu();
			format.setBillingId(Billing.Items.INVESTMENT_KIT);
			//adiciona os textos de informação sobre o buy
			format.setInfoTexts(bonusTerms, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT);

			
			string monetaryType = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Cifrao);
			// The price text is the currency term, one space, then the translated price.
			string priceTerms = monetaryType+" "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Investiment_Kit_price);
			
			//Adiciona os textos sobre a 3d && os botões
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Investment_Kit));
			// If the player has no record, this default stays and Buy is shown.
			string countPurchases = "0x";
			
			UserProfile player = UserProfilerLoader.instance.getUserProfile();
			
			
			if(player.getPurchasesSearcher().ContainsKey(Billing.Items.INVESTMENT_KIT)){
				
				// The indexer is used only after ContainsKey succeeds, so the lookup has a key to
				// find.
				UserPurchase purchased = player.getPurchasesSearcher()[Billing.Items.INVESTMENT_KIT];
				
				// A state other than CONSUMED counts as owned: Buy is hidden and the purchased
				// tag turns on.
				if(purchased.state == UserPurchaseState.CONSUMED){
					format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
				}else{
					format.setLeftButton(StoreFormatMenu.ButtonsType.None);
					format.setEnabledPurchasedTag(true);
				}
				// The count is set whatever the state, e.g. countConsumed 4 gives "4x".
				countPurchases = purchased.countConsumed+"x";
			}else{
				format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
			}
			
			// The slots are, in order: off, count, price.
			format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT,countPurchases,priceTerms);
			
			format.setCenterButton(StoreFormatMenu.ButtonsType.None);
			format.setRightButton(StoreFormatMenu.ButtonsType.None);
			
			
		}
		
		public override void onClick (GameDialog who, GameDialogButton clicked, int operationReturn){
			//essa implementação é apenas teste
			if(clicked == GameDialogButton.Buy){
				GameDialogButtonConfig buttonConfig = new GameDialogButtonConfig(true,"Foi");
				// The message embeds operationReturn, e.g. 2 is printed as the number 2 in the
				// text.
				GameDialogConfig config = new GameDialogConfig(buttonConfig,null,"foi pressionado o buy com "+operationReturn+" quantidades");
				DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Paper,config,this);	
				// This closes the dialog that was clicked, after the Paper dialog is opened.
				who.close();
			}else{
				who.close();
			}
		}

		public override StoreFormatMenu getFormat(){
			return format;
		}

		public override void leftButtonAction(){
			// This uses the id given to setBillingId, keeping the menu and the purchase on one
			// item.
			PremiumBillingController.instance.startPurchaseFlow(Billing.Items.INVESTMENT_KIT);
		}

		public override void centerButtonAction(){}
		public override void rightButtonAction(){}
		public override bool isEquipped(){
			return false;
		}
	}

}
