/*
 * Launches its object forward at velocidadeMS on start and counts the shot. It destroys the object
 * on the first frame with at least 0.2 seconds elapsed, or on touching an object with another tag.
 */
using UnityEngine;

public class Bala : MonoBehaviour {
	public float velocidadeMS;

	private float tempo;
	private float aux;
	
	void Start () {
		Debug.Log(transform.position.ToString());
		aux = 0;
		tempo = 0.2f;
		gameObject.GetComponent<Rigidbody>().velocity = transform.forward * velocidadeMS;

		SceneController.instance.stats.incBulletsFired();
	}
	
	// Update is called once per frame
	void Update () {
		if (aux >= tempo){
			Debug.Log(transform.position.ToString());
			Destroy(gameObject);
		}
		aux = aux + Time.deltaTime;
	}
	
	void OnCollisionEnter (Collision hit){
		// Hits on objects that share this object's tag leave it alive.
		if (hit.gameObject.tag != gameObject.tag){
			Destroy(gameObject);
		}
	}
}
