/*
 * Once checkObject is gone, calls notify on listener's BasicListener and destroys this whole
 * GameObject.
 */
using UnityEngine;

public class WaitNullObject : MonoBehaviour {
    public GameObject listener;
    public GameObject checkObject;

    private void Update()
    {
        if (checkObject == null)
        {
            listener.GetComponent<BasicListener>().notify();
            Destroy(gameObject);
        }
    }
}
