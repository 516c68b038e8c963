/*
 * Animates a pickup each frame by spinning it, bobbing it and pulsing its scale. When an object
 * tagged Player enters its trigger, it passes quantidadeMunicao to gerenciadorArma.addMunicao and
 * destroys itself. Start fixes the base height and scale that the oscillation returns to.
 */
using UnityEngine;

public class MunicaoScript : MonoBehaviour {
	public Vector3 rotacaoObjeto;
	public float posicaoY;
	public float upYEffect;
	public float velocidadeUpYeffect;
	
	public float objetoEscala;
	public float escalaEffect;
	public float velocidadeEscalaEffect;
	
	/// <summary>
	/// The amount passed on pickup, 10 unless the inspector sets it.
	/// </summary>
	public int quantidadeMunicao = 10;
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
		// The placed y gives way to posicaoY, and Update writes the stored position back every
		// frame, so x and z stay where the object was placed.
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
		// The bounds are checked after the step, so the height may overshoot by up to one frame's
		// movement before it turns; with speed 0.5 and upYEffect 0.25, each half-cycle lasts about
		// half a second.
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
		// Testing x alone is enough, because x, y and z move together by identical steps.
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

		// The amount is added before the object is destroyed; non-player colliders leave the
		// pickup in place.
		if (hit.gameObject.tag == "Player") {
			WeaponReference.gerenciadorArma.addMunicao(quantidadeMunicao);
			Destroy(gameObject);
		}
	}
}
