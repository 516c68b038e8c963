/*
 * Plays audio once, on the first frame objectCheck is missing or destroyed, then removes this
 * component.
 */
using UnityEngine;

[AddComponentMenu("Trigger Functions/Play Clip Audio Null")]
public class PlayAudioNullObject : MonoBehaviour {
    public GameObject objectCheck;
    public AudioSource audio;

    private void Update()
    {
        if (objectCheck == null)
        {
            audio.Play();
            Destroy(this);
        }
    }
}
