/*
 * Plays a one-shot banner for an objective. After a 0.8 s wait the panel slides from rightPos to
 * centerPos while the fade panel fades in. It stays for timeStayCenter, then slides toward leftPos
 * while fading out, and the object destroys itself. Update walks through steps 0 to 4, and
 * setName, setGold and setScore fill in the texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardObjectiveManager : MonoBehaviour {
	public Image fadePanel;
	public RectTransform movePanel;
	public Text nameObjective;
	public Text goldText;
	public Text scoreText;
	
	public Vector3 rightPos;
	public Vector3 centerPos;
	public Vector3 leftPos;
	
	public Color fadePanelColor;
	
	public float timeTransition = 2f;
	public float timeStayCenter = 1f;
	
	private float countTime;	
	private byte step = 0;
	
	private AudioSource myAudio;
	
	// Use this for initialization
	void Start () {
		// The panel starts fully transparent so the fade-in in step1 begins from nothing.
		fadePanel.color = new Color (fadePanelColor.r, fadePanelColor.g, fadePanelColor.b, 0f);
		myAudio = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		switch (step) {
		case 0:
			step0 ();			
			break;
			
		case 1:
			step1 ();
			break;
			
		case 2:
			step2 ();
			break;
			
		case 3:
			step3 ();
			break;
			
		case 4:
			step4 ();
			break;
			
		}
	}
	
	void step0(){
		countTime += Time.deltaTime;
		if (countTime > 0.8f) {
			step++;
			countTime = 0;
		}
	}
	
	void step1(){
		countTime += Time.deltaTime;
		float alpha = countTime/timeTransition;
		
		if(countTime > timeTransition){
			alpha = 1;
			countTime = 0;
			
			myAudio.Play();
			
			step++;
		}
		
		movePanel.anchoredPosition3D = Vector3.Lerp(rightPos, centerPos, alpha);
		setAlphaPanel(alpha);
	}
	
	void step2(){
		countTime += Time.deltaTime;

		if(countTime > timeStayCenter){
			step++;
			// countTime is set to timeTransition so that step3 counts down and alpha falls from 1
			// to 0. Because Lerp runs from leftPos to centerPos, the panel therefore moves from
			// the centre to the left. For example, with timeTransition 2, alpha is 0.75 after 0.5
			// s.
			countTime = timeTransition;
		}
	}
	
	void step3(){
		countTime -= Time.deltaTime;
		float alpha = countTime/timeTransition;
		
		if(countTime < 0){
			alpha = 0;
			step++;
		}
		
		movePanel.anchoredPosition3D = Vector3.Lerp(leftPos, centerPos, alpha);
		setAlphaPanel (alpha);
	}
	
	void step4(){
		Destroy (gameObject);
	}
	
	/// <summary>
	/// Scales the configured alpha rather than replacing it. For example, with fadePanelColor.a 0.8
	/// and alpha 0.5 the panel gets 0.4.
	/// </summary>
	void setAlphaPanel(float alpha){
		Color color = new Color ();
		color.r = fadePanelColor.r;
		color.g = fadePanelColor.g;
		color.b = fadePanelColor.b;
		color.a = fadePanelColor.a * alpha;
		
		fadePanel.color = color;
	}
	
	public void setName(string name){
			nameObjective.text = name;	
	}
	
	public void setGold(string gold){
		// The gold text is optional, and without it gold is silently skipped.
		if (goldText != null) {
			goldText.text = gold;
		}
	}
	
	public void setScore(string score){
		scoreText.text = score;
	}
	

}
