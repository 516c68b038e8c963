/*
 * Builds the store entry for the LEARN_KIT item. initialize fills a StoreFormatMenu with
 * translated bonus, name, price and purchase-count texts. It then chooses the left button from the
 * player's purchase record for that id. getFormat hands that menu out, and leftButtonAction starts
 * billing for the same id. The constructor runs initialize, so the menu is ready once the object
 * exists.
 */
using UnityEngine;
using GALRORAProfile;
using StoreFormat;
namespace StoreManager{
	public class Aprendizado_Kit_StoreObjectManager : StoreObjectManager {

		public Aprendizado_Kit_StoreObjectManager() {
			initialize ();
		}

		public override void initialize()
		{
			// The label is the translated Bonus term, then ": ", then this item's own bonus term.
			string bonusTerms = TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Bonus)+": "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Aprendizado_Kit_Bonus);
			// Each call makes a new menu, so calling initialize again replaces format, while
			// earlier holders of the old menu keep its old state.
			format = new StoreFormatMenu();
			format.setBillingId(Billing.Items.LEARN_KIT);
			//adiciona os textos de informação sobre o buy
			format.setInfoTexts(bonusTerms, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT);

			
			string monetaryType = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Cifrao);
			string priceTerms = monetaryType+" "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Aprendizado_Kit_price);
			
			//Adiciona os textos sobre a 3d && os botões
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Aprendizado_Kit));
			// This stays "0x" when the player has no record for this item.
			string countPurchases = "0x";
			
			UserProfile player = UserProfilerLoader.instance.getUserProfile();
			
			
			if(player.getPurchasesSearcher().ContainsKey(Billing.Items.LEARN_KIT)){
				
				UserPurchase purchased = player.getPurchasesSearcher()[Billing.Items.LEARN_KIT];
				
				// A CONSUMED record lets the kit be bought again. Any other state counts as owned,
				// so Buy is hidden and the purchased tag is on.
				if(purchased.state == UserPurchaseState.CONSUMED){
					format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
				}else{
					format.setLeftButton(StoreFormatMenu.ButtonsType.None);
					format.setEnabledPurchasedTag(true);
				}
				// The count is set in both states, e.g. countConsumed 3 gives "3x".
				countPurchases = purchased.countConsumed+"x";
			}else{
				format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
			}
			
			// The middle slot holds the count and the last slot holds the price.
			format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT,countPurchases,priceTerms);
			
			format.setCenterButton(StoreFormatMenu.ButtonsType.None);
			format.setRightButton(StoreFormatMenu.ButtonsType.None);
			
			
		}
		
		public override void onClick (GameDialog who, GameDialogButton clicked, int operationReturn){
			//essa implementação é apenas teste
			if(clicked == GameDialogButton.Buy){
				GameDialogButtonConfig buttonConfig = new GameDialogButtonConfig(true,"Foi");
				GameDialogConfig config = new GameDialogConfig(buttonConfig,null,"foi pressionado o buy com "+operationReturn+" quantidades");
				DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Paper,config,this);	
				// The clicked dialog is closed in both branches; on Buy, this happens after the
				// new dialog is shown.
				who.close();
			}else{
				who.close();
			}
		}

		public override StoreFormatMenu getFormat(){
			return format;
		}

		public override void leftButtonAction(){
			// This uses the same id passed to setBillingId, so the menu and the purchase flow
			// refer to one item.
			PremiumBillingController.instance.startPurchaseFlow(Billing.Items.LEARN_KIT);
		}

		public override void centerButtonAction(){}
		public override void rightButtonAction(){}
		public override bool isEquipped(){
			return false;
		}
	}

}
