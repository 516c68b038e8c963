/*
 * Counts timeToActivate down each frame; once it drops below zero, it activates objectToActivate
 * and removes this component.
 */
using UnityEngine;

public class WaitToActivateObject : MonoBehaviour
{
    public GameObject objectToActivate;
    public float timeToActivate = 0.5f;

    void Update()
    {
        timeToActivate -= Time.deltaTime;

        if(timeToActivate < 0)
        {
            objectToActivate.SetActive(true);
            Destroy(this);
        }
    }
}
