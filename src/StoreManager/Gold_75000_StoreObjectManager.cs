/*
 * Builds the store menu entry for the GOLD_75000 billing item and handles its buttons. The
 * constructor invokes initialize, which fills a new StoreFormatMenu from translated terms and the
 * user's purchase record. getFormat returns that menu. The left button starts the purchase flow
 * for the same item, and the center and right buttons are None with empty actions.
 */
using UnityEngine;

namespace StoreManager
{
    public class Gold_75000_StoreObjectManager : StoreObjectManager {

		public Gold_75000_StoreObjectManager(){

			initialize ();
		}

		public override void initialize(){

			string rightData = TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bonus) + ": "
				+ TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Bonus_75000_Gold);
			
			format=new StoreFormat.StoreFormatMenu();
			format.setBillingId(Billing.Items.GOLD_75000);

			format.setInfoTexts(rightData, 
				StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,
				StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, 
				StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT, 
				StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT);

			string text=TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Cifrao);

			// The price reads as the Cifrao term, a space, then this item's price term.
			string price=text
				+" "+TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Gold_75000_price);

			format.setName(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Package_Gold));


			// This default is used when the profile holds no record for this item.
			string quantDescription = "0x";
			
			GALRORAProfile.UserProfile profile=UserProfilerLoader.instance.getUserProfile();

			if(profile.getPurchasesSearcher().ContainsKey(Billing.Items.GOLD_75000)){

				GALRORAProfile.UserPurchase purchased=profile.getPurchasesSearcher()[Billing.Items.GOLD_75000];

				// Buy is offered only while the state is CONSUMED; any other state swaps it for
				// the purchased tag.
				if(purchased.state==GALRORAProfile.UserPurchaseState.CONSUMED){

					format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Buy);

				}else{
					format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
					format.setEnabledPurchasedTag(true);
				}

				// The count is set in both inner branches, so countConsumed 7 shows "7x" even when
				// Buy is hidden.
				quantDescription = purchased.countConsumed + "x";

			}else{
				format.setLeftButton(StoreFormat.StoreFormatMenu.ButtonsType.Buy);
			}

			// The order is: hidden slot, the count, then the price.
			format.set3DTexts(StoreFormat.StoreFormatMenu.DEACTIVATE_TEXT,quantDescription, price);

			format.setCenterButton(StoreFormat.StoreFormatMenu.ButtonsType.None);
			format.setRightButton(StoreFormat.StoreFormatMenu.ButtonsType.None);

		}
		public override void onClick(GameDialog who, GameDialogButton clicked, int operationReturn){
			if(clicked.Equals(GameDialogButton.Buy)){
				GameDialogButtonConfig but=new GameDialogButtonConfig(true,"Foi");
				GameDialogConfig cont=new GameDialogConfig(but,null,"foi pressionado o buy com "+operationReturn.ToString()+" quantidades");
				DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Paper,cont,this);
				// The caller's dialog closes on every button. Buy first shows a Paper dialog with
				// operationReturn in its text.
				who.close();
			}else{
				who.close();
			}

		}
		public override StoreFormat.StoreFormatMenu getFormat(){
			return format;
		}
			
		public override void leftButtonAction	(){

			// This id must stay the same as the one passed to setBillingId in initialize.
			PremiumBillingController.instance.startPurchaseFlow(Billing.Items.GOLD_75000);

		}
		public override void centerButtonAction(){

		}
		public override void rightButtonAction	(){
			
		}

		public override bool isEquipped(){
			return false;
		}
	}
}
