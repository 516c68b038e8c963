/*
 * Shows the unread message count on the main menu, pulses its badge while the count is positive,
 * and opens the message list. It asks MessageSystemService for the count once per second.
 * countTime starts negative so the first frame already checks.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageSystemMainMenu : MonoBehaviour {

	public GameObject noReadCountObject;
	public RectTransform noReadTransform;
	public Text countText;
	public Vector3 scaleMin;
	public Vector3 scaleMax;
	public float timeScale = 2.0f;

	private float countTime = -1.0f;
	private float countTime2 = 0.0f;
	private bool showCount = false;
	private sbyte coef = 1;

	void Start () {

	}

	void Update () {
		countTime -= Time.deltaTime;
		if (countTime < 0) {
			int count = MessageSystemService.countNoReadMessages();
			countText.text = count.ToString();
			if (count > 0 && !showCount) {
				noReadCountObject.SetActive(true);
				showCount = true;
			} else if (count < 1) {
				noReadCountObject.SetActive(false);
				showCount = false;
			}
			countTime = 1.0f;
		}

		// coef flips at each end, so countTime2 swings up and down across timeScale seconds and
		// the badge scale moves back and forth between scaleMin and scaleMax.
		if (showCount) {
			countTime2 += Time.deltaTime * coef;
			
			float t = countTime2 / timeScale;
			if (t > 1) {
				t = 1;
				coef = -1;
			}else if (t < 0) {
				t = 0;
				coef = 1;
			}
			noReadTransform.localScale = Vector3.Lerp(scaleMin, scaleMax, t);
		}
	}

	public void openMessageSystem () {
		AdvertisingFactory.getInstance().getOperation().hideBanner();
		DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Message_List_Manager);
	}
}
