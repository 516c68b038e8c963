/*
 * Lets the player pick a local or a cloud saved game and reports the choice to a
 * ConflictDialogListener. One of the setValues overloads must run before any click, because both
 * of them fill the two date labels and set the listener that clickOk and clickCancel call. When it
 * starts it hides the advertising banner and sets SceneLoadFunctions.existDialog, and OnDestroy
 * shows the banner again.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames.BasicApi.SavedGame;
using System;

public class ConflictDialog : MonoBehaviour {

	public Text dateLocal;
	public Text dateCloud;

	private ISavedGameMetadata cloud;
	private byte[] cloudData;
	private ISavedGameMetadata local;
	private byte[] localData;
	private ConflictDialogListener listener; 

	public ConflictDialog () {}
	
	public ConflictDialog setValues(ISavedGameMetadata cloud, byte[] cloudData, ISavedGameMetadata local,byte[] localData, ConflictDialogListener listener) {
		this.cloud = cloud;
		this.local = local;
		this.listener = listener;
		this.dateLocal.text = UtilsClass.formatDateTime (local.LastModifiedTimestamp.ToLocalTime());
		this.dateCloud.text = UtilsClass.formatDateTime (cloud.LastModifiedTimestamp.ToLocalTime());
		this.cloudData = cloudData;
		this.localData = localData;
		return this;
	}
	
	/// <summary>
	/// Overload for a cloud copy that has no metadata. The local label shows the current time, and
	/// the local metadata and data are null, so picking local reports nulls to the listener.
	/// </summary>
	public ConflictDialog setValues(DateTime cloudDateTime, byte[] cloudData,  ConflictDialogListener listener) {
		this.cloud = null;
		this.local = null;
		this.listener = listener;
		this.dateLocal.text = UtilsClass.formatDateTime(UtilsClass.getActualDateTime());
		this.dateCloud.text = UtilsClass.formatDateTime (cloudDateTime);
		this.cloudData = cloudData;
		this.localData = null;
		return this;
	}
	
	void Start () {	
		SceneLoadFunctions.existDialog = true;
		AdvertisingFactory.getInstance().getOperation().hideBanner();
	}

	void OnDestroy () {
		AdvertisingFactory.getInstance().getOperation().showBanner();	
	}

	void Update () {

	}

	public void clickOk(Toggle localCheck) {
		bool localChoose = localCheck.isOn;
		Debug.Log ("localChoose="+localChoose);
		if (localChoose) {
			listener.notify(local, localData, localChoose, false);
		} else {
			listener.notify (cloud, cloudData, localChoose, false);
		}
		this.close ();
	}

	/// <summary>
	/// Cancel reports null metadata and data with the last flag true. DestroyImmediate runs before
	/// the listener is notified.
	/// </summary>
	public void clickCancel() {
		close ();
		listener.notify(null, null, false, true);
	}

	public void close () {
		DestroyImmediate (this.gameObject);
	}



}
