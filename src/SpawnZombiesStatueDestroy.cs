/*
 * Once zombieStatue has been destroyed, switches on every object in zombies and removes this
 * component so it happens only once.
 */
using UnityEngine;

public class SpawnZombiesStatueDestroy : MonoBehaviour {

    public GameObject zombieStatue;
    public GameObject[] zombies;

	// Update is called once per frame
	void Update ()
    {
        if (zombieStatue == null)
        {
            for (int i = 0; i < zombies.Length; i++)
            {
                zombies[i].SetActive(true);
            }
            Destroy(this);
        }
        
	}
}
