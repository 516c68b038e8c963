/*
 * Animates a pickup each frame by spinning it, bobbing it and pulsing its scale. When an object
 * tagged Player enters its trigger, it sets the global Time.timeScale to tempoEscala and destroys
 * itself; nothing in this class restores the original time scale.
 */
using UnityEngine;

public class TempoScript : MonoBehaviour {
	public Vector3 rotacaoObjeto;
	public float posicaoY;
	public float upYEffect;
	public float velocidadeUpYeffect;
	
	public float objetoEscala;
	public float escalaEffect;
	public float velocidadeEscalaEffect;
	
	/// <summary>
	/// Written straight into Time.timeScale, so the default of 0.5 runs scaled time at half speed,
	/// and 0 would stop it.
	/// </summary>
	public float tempoEscala = 0.5f;
	public float velocidadeRotacao = 120.0f;
	
	private Vector3 posicaoInicial;
	private Vector3 posicaoAtual;
	private Vector3 escalaInicial;
	private Vector3 escalaAtual;
	private int coeficienteUpY;
	private int coeficienteUpEscala;
	
	// Use this for initialization
	void Start () {
		
		posicaoInicial = transform.position;
		// The height from the inspector replaces the placed y, and Update writes the stored
		// position back each frame, overriding any other movement.
		posicaoInicial.y = posicaoY;
		posicaoAtual = posicaoInicial;
		transform.position = posicaoAtual;
		
		escalaInicial = new Vector3(objetoEscala, objetoEscala, objetoEscala);
		escalaAtual = escalaInicial;
		transform.localScale = escalaAtual;
		
		coeficienteUpY = 1;
		coeficienteUpEscala = 1;
	}
	
	// Update is called once per frame
	void Update () {
		//Rotation Effect
		transform.Rotate (rotacaoObjeto.x * velocidadeRotacao * Time.deltaTime, rotacaoObjeto.y * velocidadeRotacao * Time.deltaTime, rotacaoObjeto.z * velocidadeRotacao * Time.deltaTime);
		
		//upANDdownY effect
		posicaoAtual.y += velocidadeUpYeffect * Time.deltaTime * coeficienteUpY;
		// The direction turns only after a bound is passed, so one frame's step of overshoot is
		// possible; the bob itself uses Time.deltaTime, so it also slows after this pickup is
		// taken.
		if (posicaoAtual.y <= posicaoInicial.y) {
			coeficienteUpY = 1;
		} else if (posicaoAtual.y >= posicaoInicial.y + upYEffect) {
			coeficienteUpY = -1;
		}
		
		transform.position = posicaoAtual;
		
		//pulsar effect
		escalaAtual.x += velocidadeEscalaEffect * Time.deltaTime * coeficienteUpEscala;
		escalaAtual.y += velocidadeEscalaEffect * Time.deltaTime * coeficienteUpEscala;
		escalaAtual.z += velocidadeEscalaEffect * Time.deltaTime * coeficienteUpEscala;
		// Only x is compared, because all three axes get the same step and remain equal.
		if (escalaAtual.x <= escalaInicial.x) {
			coeficienteUpEscala = 1;
		} else if (escalaAtual.x >= escalaInicial.x + escalaEffect) {
			coeficienteUpEscala = -1;
		}
		
		transform.localScale = escalaAtual;
	}

	void OnTriggerEnter (Collider hit)
	{
		acao (hit);
	}

	void acao (Collider hit)
	{
		if (hit.gameObject.tag == "Player") {
			// Time.timeScale is global, so every motion scaled by Time.deltaTime slows down with
			// it, including the other pickups.
			Time.timeScale = tempoEscala;
			Destroy(gameObject);
		}
	}
}
