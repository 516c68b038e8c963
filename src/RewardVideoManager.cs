/*
 * Offers rewarded videos from two providers and credits the gold reward. Start loads the saved
 * reward amount, refreshes it from AdColony, saves it and shows it, and Update repeats that every
 * UPDATE_TIME seconds. playRewardVideo refreshes the amount, collects the providers whose isReady
 * is true and plays one at random. The provider then calls videoFinished and adsRewardFinished,
 * and a success plays the sound and adds the stored amount to the profile or to the open result
 * dialog.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class RewardVideoManager : MonoBehaviour, IRewardVideoManager {
	
	public Text amountGoldText;
	public ResultDialogManager resultDialog;
	
	private persistRewardVideoAmount.RewardVideoAmount videoAmount;
	private IVideoReward[] videos;
	private List<IVideoReward> readyVideos;
	/// <summary>
	/// Starts at 0, so the first Update already counts below zero and refreshes the amount once
	/// more right after Start.
	/// </summary>
	private float countTime;
	private readonly float UPDATE_TIME = 120;
	private AudioSource myAudio;
	
	void Start () {
		myAudio = GetComponent<AudioSource>();
		initializeVideos();
		videoAmount = persistRewardVideoAmount.RewardVideoAmount.recoveryData();
		videoAmount.requestAmountFromInternet();
		videoAmount.saveData();
		amountGoldText.text = videoAmount.getAmountGoldReward().ToString("N");
	}
	private void initializeVideos(){
		videos = new IVideoReward[2];
		videos[0] = new AdColonyVideo();
		videos[0].initialize(this);
		
		videos[1] = new UnityAdsVideo();
		videos[1].initialize(this);
		
		
		readyVideos = new List<IVideoReward>();
	}
	
	void Update () {
		countTime -= Time.deltaTime;
		if(countTime < 0){
			videoAmount.requestAmountFromInternet();
			videoAmount.saveData();
			amountGoldText.text = videoAmount.getAmountGoldReward().ToString("N");
			countTime = UPDATE_TIME;
		}
	}
	
	
	#region IRewardVideoManager implementation
	public void videoFinished (bool wasShown)
	{
		// A shown video is not credited here; the reward comes only through adsRewardFinished.
		if(!wasShown){
			showErrorMessage();
		}else{
		}
	}
	
	public void adsRewardFinished (bool sucess, int amount)
	{
		if(sucess){
			showSucessfulMessage();
			myAudio.Play();
			if(resultDialog == null){//esta no ranking, solo ou na home
				GALRORAProfile.UserProfile profile = UserProfilerLoader.instance.getUserProfile();
				//saves the profile
				profile.sumGoldWithoutAccumulate((int)videoAmount.getAmountGoldReward());
				UserProfilerLoader.instance.saveUserProfile(profile);
			}else{
				resultDialog.applyRewardVideo(videoAmount.getAmountGoldReward());
			}
		}else{
			showErrorMessage();
		}
	}
	
	
	public void playRewardVideo(){
		// A GAME_VERSION_ID of 0 blocks videos entirely and only shows a notice.
		if((int)MetadataContainer.GAME_VERSION_ID == 0){
			DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Not_Accessible),null);
			return;
		}
		videoAmount.requestAmountFromInternet();
		getReadyVideos();
		playAleatoryVideo();
	}
	
	private void getReadyVideos(){
		readyVideos.Clear();
		for(int i =0; i < videos.Length; i++){
			if(videos[i].isReady()){
				readyVideos.Add(videos[i]);
			}
		}
	}
	
	private void playAleatoryVideo(){
		if(readyVideos.Count < 1){
			showErrorMessage();
			return;
		}
		if(readyVideos.Count > 1){
			// Unity's integer Random.Range excludes the upper bound, so with two ready providers
			// this yields 0 or 1.
			int randomChosse = Random.Range(0,readyVideos.Count );
			if(randomChosse == readyVideos.Count){
				readyVideos[0].playVideo();
			}else{
				readyVideos[randomChosse].playVideo();
			}
		}else{
			readyVideos[0].playVideo();
		}
	}
	
	private void showErrorMessage(){
		DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Reward_Video_Error_Message),null);
	}
	private void showSucessfulMessage(){
		string aux = string.Format(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Reward_Video_Sucessful_Message),videoAmount.getAmountGoldReward().ToString("N"));
		DIALOG_BOX.SHOW_DIALOG_NOTIFICATION(aux,null);
	}
	#endregion
	
	
}
