/*
 * Holds what the store shows for one selected object: the action on each of the three buttons, the
 * top and bottom display texts, a price, six info lines, a name, and flags for the equipped,
 * blocked, purchased and activated tags. Managers fill it through the setters and hand it on, and
 * readers use the ref-based getters. When PremiumBillingController returns a product for the
 * stored billing id, the price text and the name come from that product instead of the stored
 * values. Those two getters query the billing controller on every call.
 */
using UnityEngine;
namespace StoreFormat{
	public class StoreFormatMenu{

		/// <summary>
		/// Marker string that managers place in text slots with no content. The M4 manager does
		/// this for the top text and for info slots three to five.
		/// </summary>
		public static string DEACTIVATE_TEXT="$$DEACTIVATE$$";

		public enum ButtonsType{ 
			None,
			Equipe,
			Buy,
			Upgrades,
			Bullets,
			Activate,
			Deactivate,
			Use,
			Return
		}
		private ButtonsType leftButton;
		private ButtonsType centerButton;
		private ButtonsType rightButton;

		private string topLeftText;
		private string centerBottomObjectText;
		private string info_One;
		private string info_Two;
		private string info_Three;
		private string info_Four;
		private string info_Five;
		private string info_Six;
		private string name_object;
		private string priceText;

		public bool tagEquipped;
		public bool tagBlock;
		private string billingId = string.Empty;
		/// <summary>
		/// Starts with Buy, Upgrades and Bullets buttons, the marker as top text, and placeholder
		/// info lines and name. priceText stays null until set3DTexts runs.
		/// </summary>
		public StoreFormatMenu(){
			leftButton = ButtonsType.Buy;
			centerButton = ButtonsType.Upgrades;
			rightButton = ButtonsType.Bullets;

			topLeftText=DEACTIVATE_TEXT;
			centerBottomObjectText = "10/10";

			info_One = "teste info 1";
			info_Two = "teste info 2";
			info_Three = "teste info 3";
			info_Four = "teste info 4";
			info_Five = "teste info 5";
			info_Six = "teste info 6";
			name_object = "init_teste_object";
		}

        public void setBillingId(string id)
        {
            billingId = id;
        }
        public string getBillingId()
        {
            return billingId;
        }

		public void setLeftButton(ButtonsType value){ leftButton = value;}
		public ButtonsType getLeftButton(){ return leftButton;}

		public void setRightButton(ButtonsType value){ rightButton = value;}
		public ButtonsType getRightButton(){ return rightButton;}

		public void setCenterButton(ButtonsType value){centerButton = value;}
		public ButtonsType getCenterButton(){ return centerButton; }

		public void set3DTexts(string topText,string bottomObject, string price){

			topLeftText = topText;
			centerBottomObjectText = bottomObject;
            priceText = price;
		}

		public void get3DTexts(ref string topText, ref string bottomObject, ref string price){

			topText = topLeftText;
			bottomObject = centerBottomObjectText;

            // The product lookup overrides the stored price whenever it returns an item, so the
            // price given to set3DTexts shows only when the billing controller returns null for
            // this id.
            InApp.InAppBillingProductData item = PremiumBillingController.instance.getBillingProduct(billingId);
            if(item != null)
            {
                price = item.getPriceText();
            }
            else
            {
                price = priceText;
            }
		}

		public void setInfoTexts(string info1, string info2, string info3, string info4, string info5, string info6){
			info_One = info1;
			info_Two = info2;
			info_Three = info3;
			info_Four = info4;
			info_Five = info5;
			info_Six = info6;
		}

		public void getInfoTexts(ref string info1, ref string info2, ref string info3, ref string info4, ref string info5,ref string info6){
			info1 = info_One;
			info2 = info_Two;
			info3 = info_Three;
			info4 = info_Four;
			info5 = info_Five;
			info6 = info_Six;
		}

		public void setName(string name){name_object = name;}
		public string getName(){

            // Same override as in get3DTexts: a returned billing product's title takes precedence
            // over the name given to setName.
            InApp.InAppBillingProductData item = PremiumBillingController.instance.getBillingProduct(billingId);
            if (item != null)
            {
                return item.getTitle();
            }

			return name_object;
		}

		public void setEnabledEquippedTag(bool enabled){tagEquipped=enabled;}
		public bool getEnabledEquippedTag(){return tagEquipped;}

		public void setEnabledBlockTag(bool enabled){tagBlock =enabled;}
		public bool getEnabledBlockTag(){return tagBlock;}

		private string blockText;
		public void setBlockText(string text){blockText = text;}
		public string getBlockText(){ return blockText; }

		public bool tagPurchased;
		public void setEnabledPurchasedTag(bool enabled){tagPurchased = enabled;}
		public bool getEnabledPurchasedTag(){return tagPurchased;}

		public bool tagActivated;
		public void setEnabledActivatedTag(bool enabled){tagActivated = enabled;}
		public bool getEnabledActivatedTag(){return tagActivated;}
	}
}
