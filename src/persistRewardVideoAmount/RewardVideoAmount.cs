/*
 * Holds the persisted gold reward per video, 500 by default. recoveryData falls back to a new
 * default object when reading throws or returns null, and requestAmountFromInternet replaces the
 * amount with AdColony's value for the zone when that value is positive.
 */
using UnityEngine;

namespace persistRewardVideoAmount{
	public class RewardVideoAmount : SerializeMetadata{
		public int amountGoldVideo;
		public RewardVideoAmount(){
			amountGoldVideo = 500;
		}

		public static RewardVideoAmount recoveryData(){
			RewardVideoAmount objSerialized;
			try{
				objSerialized = SGBD.readObject<RewardVideoAmount>(CATEGORY_KEYS.Ads,DataBaseKeys.ADS_REWARD_VIDEO_AMOUNT);
			}catch{
				objSerialized = null;
			}
			
			if(objSerialized == null){
				objSerialized = new RewardVideoAmount();
			}
			return objSerialized;
		}

		public void saveData(){
			SGBD.writeObject(this,CATEGORY_KEYS.Ads,DataBaseKeys.ADS_REWARD_VIDEO_AMOUNT,false);
		}

		public void setAmountGold(int value){
			amountGoldVideo = value;
		}

		public int getAmountGoldReward(){
			return amountGoldVideo;
		}

		public void requestAmountFromInternet(){
			int newAmount = 0;

			try{
			newAmount = AdColony.GetV4VCAmount(AdColonyConfig.ZONE_ID);
			}catch{
				newAmount = amountGoldVideo;
			}
			// A zero or negative answer, like an exception, keeps the current amount: a 0 from
			// AdColony leaves 500 unchanged.
			if(newAmount <= 0){
				newAmount = amountGoldVideo;
			}

			setAmountGold(newAmount);
		}
	}
}
