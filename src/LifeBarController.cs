/*
 * Tracks a life value and draws it as a LineRenderer whose second point sits at initPos plus
 * difPos scaled by actualLife/life. decLife and acrLife clamp the value to 0..life and, while
 * showBar is on, show the bar for timeScreenShow seconds.
 */
using UnityEngine;

public class LifeBarController : MonoBehaviour {

	public float life = 100;

	public float timeScreenShow = 3f;
	
	public LineRenderer lifeBar;
	public Vector3 initPos;
	public Vector3 endPos;

	Vector3 difPos;

	float actualLife;

	float countShow;

	bool showBar = true;

	void Start () {
		actualLife = life;
		difPos = initPos - endPos;
		// Because the offset is made absolute, the bar grows in the positive direction on every
		// axis, whichever of initPos and endPos is larger.
		difPos = UtilsClass.absVector3(difPos);

		lifeBar.SetPosition (0, initPos);
		lifeBar.SetPosition (1, endPos);

		lifeBar.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (lifeBar.enabled) {
			if(countShow >= timeScreenShow){
				lifeBar.enabled = false;
			}else{
				countShow += Time.deltaTime;
			}
			
			float percentual = actualLife / life;

			if(percentual < 0){
				percentual = 0;
			}
			
			// Example: life 100 and actualLife 25 put the end a quarter of difPos from initPos.
			lifeBar.SetPosition (1, initPos + (difPos * percentual));
		}
	}
	
	public void decLife (float value) {
		if(value > 0){
			actualLife -= value;
			
			if(actualLife < 0){
				actualLife = 0;
			}
			
			if(showBar){
				showLifeBar ();
			}
		}
	}
	
	public void acrLife (float value) {
		if(value > 0){
			actualLife += value;

			if(actualLife >= life){
				actualLife = life;
			}

			if(showBar){
				showLifeBar ();
			}
		}
	}

	/// <summary>
	/// Sets a new maximum and refills the life to it; zero or negative values are ignored.
	/// </summary>
	public void setLife (float life) {
		if (life > 0) {
			this.life = life;
			actualLife = life;
		}
	}

	void showLifeBar () {
		lifeBar.enabled = true;
		countShow = 0;
	}

	public void setShowBar (bool value) {
		showBar = value;
	}
}
