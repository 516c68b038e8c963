/*
 * Builds the store entry for the RUNNER_KIT item. initialize makes a new StoreFormatMenu and fills
 * it with translated bonus, name and price. It reads this id from the player's purchase dictionary
 * to pick the left button and the consumed-count text. The constructor runs initialize, so the
 * menu is ready for getFormat. leftButtonAction starts the purchase flow for the same id.
 */
using UnityEngine;
using GALRORAProfile;
using StoreFormat;
namespace StoreManager{
	public class Runner_Kit_StoreObjectManager : StoreObjectManager {

		public Runner_Kit_StoreObjectManager() {
			initialize ();
		}

		public override void initialize()
		{
			// The text is "<Bonus term>: <runner kit bonus term>", and it is the single info slot
			// left on.
			string bonusTerms = TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Bonus)+": "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Runner_Kit_Bonus);
			// A new menu is made each call, so calling initialize again gives a new format object.
			format = new StoreFormatMenu();
			format.setBillingId(Billing.Items.RUNNER_KIT);
			//adiciona os textos de informação sobre o buy
			format.setInfoTexts(bonusTerms, StoreFormatMenu.DEACTIVATE_TEXT, StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormatMenu.DEACTIVATE_TEXT,StoreFormatMenu.DEACTIVATE_TEXT);

			
			string monetaryType = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Cifrao);
			// The price text is the currency term, one space, then the price term.
			string priceTerms = monetaryType+" "+TranslatorFactory.getTranslater().getTerm (TRANSLATABLE_TERMS.Runner_Kit_price);
			
			//Adiciona os textos sobre a 3d && os botões
			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Runner_Kit));
			// This stays "0x" when the player has never bought this item.
			string countPurchases = "0x";
			
			UserProfile player = UserProfilerLoader.instance.getUserProfile();
			
			
			if(player.getPurchasesSearcher().ContainsKey(Billing.Items.RUNNER_KIT)){
				
				UserPurchase purchased = player.getPurchasesSearcher()[Billing.Items.RUNNER_KIT];
				
				// Only a CONSUMED record allows buying again. Other states hide Buy and turn on
				// the purchased tag.
				if(purchased.state == UserPurchaseState.CONSUMED){
					format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
				}else{
					format.setLeftButton(StoreFormatMenu.ButtonsType.None);
					format.setEnabledPurchasedTag(true);
				}
				// This is set in both states, e.g. countConsumed 2 gives "2x".
				countPurchases = purchased.countConsumed+"x";
			}else{
				format.setLeftButton(StoreFormatMenu.ButtonsType.Buy);
			}
			
			// The 3D slots are: first off, middle count, last price.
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
				// On Buy, a Paper dialog showing operationReturn opens before this dialog closes.
				who.close();
			}else{
				who.close();
			}
		}

		public override StoreFormatMenu getFormat(){
			return format;
		}

		public override void leftButtonAction(){
			// This uses the id set with setBillingId, so the menu and the purchase match.
			PremiumBillingController.instance.startPurchaseFlow(Billing.Items.RUNNER_KIT);
		}

		public override void centerButtonAction(){}
		public override void rightButtonAction(){}
		public override bool isEquipped(){
			return false;
		}
	}

}
