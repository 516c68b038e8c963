/*
 * Polls the sign-in state once per second to show either the online or the offline label. A click
 * opens the dashboard prefab when signed in, or starts authentication when not signed in and none
 * is loading.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PlayGamesDashBoard : MonoBehaviour {

    public GameObject dashBoard;

    public Text online;
    public Text offline;

    void Start()
    {
        StartCoroutine(maintenanceTexts());
    }

    private IEnumerator maintenanceTexts()
    {
        while(true)
        {
            if(PlayGamesAccess.getInstance().getSign())
            {
                // Labels change only when the one to show is hidden, so SetActive isn't repeated
                // every second.
                if(!online.gameObject.activeSelf)
                {
                    online.gameObject.SetActive(true);
                    offline.gameObject.SetActive(false);
                }
            }
            else
            {
                if(!offline.gameObject.activeSelf)
                {
                    offline.gameObject.SetActive(true);
                    online.gameObject.SetActive(false);
                }
            }

            yield return new WaitForSeconds(1f);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {
        // Ends the endless polling loop with this object.
        StopAllCoroutines();
    }

    private void openDashBoard()
    {
        Instantiate(dashBoard);
    }

    public void onClick()
    {
        if(PlayGamesAccess.getInstance().getSign())
        {
            openDashBoard();
        }
        else if(!PlayGamesAccess.getInstance().isLoading())
        {
            PlayGamesAccess.getInstance().authenticate();
        }
    }
}
