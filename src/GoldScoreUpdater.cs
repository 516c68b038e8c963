/*
 * Shows the user profile's gold and score as formatted text, once at Start and then about every
 * two seconds from Update.
 */
using UnityEngine;
using UnityEngine.UI;
using GALRORAProfile;

public class GoldScoreUpdater : MonoBehaviour {

    public Text goldText, scoreText;

    /// <summary>
    /// Seconds left until the next refresh; Update subtracts frame time and resets it to 2 after
    /// each refresh.
    /// </summary>
    private float countUpdate = 2f;

	// Use this for initialization
	void Start () {
        this.updatedValues();
    }
	
	// Update is called once per frame
	void Update () {
	    if(this.countUpdate <= 0f)
        {
            this.updatedValues();
            this.countUpdate = 2f;
        }
        else
        {
            this.countUpdate -= Time.deltaTime;
        }
	}

    private void updatedValues()
    {
        UserProfile up = UserProfilerLoader.instance.getUserProfile();
        this.goldText.text = UtilsClass.formatFloat(up.gold);
        this.scoreText.text = UtilsClass.formatFloat(up.score);
    }
}
