/*
 * Builds the store entry for the GOLD_500000 item. initialize creates the StoreFormatMenu, puts in
 * the translated bonus, name and price, and reads the player's purchase record for this id. From
 * that record it chooses the left button and the purchase-count text. The constructor runs
 * initialize, getFormat returns the built menu, and leftButtonAction starts the purchase flow for
 * the same id.
 */
using UnityEngine;
using GALRORAProfile;
using StoreFormat;
namespace StoreManager{
	public class Gold_500000_StoreObjectManager : StoreObjectManager {

		public Gold_500000_StoreObjectManager() {
			initialize ();
		}

		public override void initialize()
		{
			// The first info text is "<Bonus term>: <500000 gold bonus term>", and the remaining
			// five are deactivated.
			string bonusTerms = TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Bonus)+": "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Bonus_500000_Gold);
			// This runs before any setter, since every call after it writes into the new menu.
			format = new StoreFormatMenu();
			format.setBillingId(Billing.Items.GOLD_500000);
			//adiciona os textos de informação sobre o buy
			format.setInfoTexts(bonusTerms, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT);

			
			string monetaryType = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Cifrao);
			// The currency term and the price term are joined by one space.
			string priceTerms = monetaryType+" "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Gold_500000_price);
			
			//Adiciona os textos sobre a 3d && os botões
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Package_Gold));
			// This stays "0x" when no record for this item exists.
			string countPurchases = "0x";
			
			UserProfile player = UserProfilerLoader.instance.getUserProfile();
			
			
			if(player.getPurchasesSearcher().ContainsKey(Billing.Items.GOLD_500000)){
				
				UserPurchase purchased = player.getPurchasesSearcher()[Billing.Items.GOLD_500000];
				
				// Only CONSUMED re-enables Buy. Any other recorded state hides it and shows the
				// purchased tag.
				if(purchased.state == UserPurchaseState.CONSUMED){
					format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
				}else{
					format.setLeftButton(StoreFormatMenu.ButtonsType.None);
					format.setEnabledPurchasedTag(true);
				}
				// The count is countConsumed plus "x", e.g. 2 gives "2x".
				countPurchases = purchased.countConsumed+"x";
			}else{
				format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
			}
			
			// The count goes in the middle 3D slot and the price goes in the last.
			format.set3DTexts(StoreFormatMenu.DEACTIVATE_TEXT,countPurchases,priceTerms);
			
			format.setCenterButton(StoreFormatMenu.ButtonsType.None);
			format.setRightButton(StoreFormatMenu.ButtonsType.None);
			
			
		}
		
		public override void onClick (GameDialog who, GameDialogButton clicked, int operationReturn){
			//essa implementação é apenas teste
			if(clicked == GameDialogButton.Buy){
				GameDialogButtonConfig buttonConfig = new GameDialogButtonConfig(true,"Foi");
				GameDialogConfig config = new GameDialogConfig(buttonConfig,null,"foi pressionado o buy com "+operationReturn+" quantidades");
				// On Buy, a Paper dialog shows the operationReturn value before the clicked dialog
				// closes.
				DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Paper,config,this);	
				who.close();
			}else{
				// Any button other than Buy only closes the dialog.
				who.close();
			}
		}

		public override StoreFormatMenu getFormat(){
			return format;
		}

		public override void leftButtonAction(){
			// This sends the same id that setBillingId stored in the menu.
			PremiumBillingController.instance.startPurchaseFlow(Billing.Items.GOLD_500000);
		}

		public override void centerButtonAction(){}
		public override void rightButtonAction(){}
		public override bool isEquipped(){
			return false;
		}
	}

}
