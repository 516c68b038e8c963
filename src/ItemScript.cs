/*
 * Animates a pickup every frame with a spin, a bob and a pulsing scale. When an object tagged
 * Player enters its trigger, it sends IDItem and valorObjeto to an ItemAction and destroys itself.
 * Start captures the base height and scale that Update oscillates around.
 */
using UnityEngine;

public class ItemScript : MonoBehaviour {

	public int IDItem;
	public Vector3 rotacaoObjeto;
	public float posicaoY;
	public float upYEffect;
	public float velocidadeUpYeffect;
	
	public float objetoEscala;
	public float escalaEffect;
	public float velocidadeEscalaEffect;
	
	public float valorObjeto = 1.0f;
	public float velocidadeRotacao = 120.0f;

	private Vector3 posicaoInicial;
	private Vector3 posicaoAtual;
	private Vector3 escalaInicial;
	private Vector3 escalaAtual;
	private int coeficienteUpY;
	private int coeficienteUpEscala;

	private ItemAction action;

	// Use this for initialization
	void Start () {

		posicaoInicial = transform.position;
		// The inspector height replaces the placed y while x and z stay where the object was
		// placed; because Update writes posicaoAtual back every frame, any other change to the
		// position is overwritten.
		posicaoInicial.y = posicaoY;
		posicaoAtual = posicaoInicial;
		transform.position = posicaoAtual;
		
		// Scale is uniform, so an objetoEscala of 0 would collapse the object until the pulse
		// grows it again.
		escalaInicial = new Vector3(objetoEscala, objetoEscala, objetoEscala);
		escalaAtual = escalaInicial;
		transform.localScale = escalaAtual;
		
		coeficienteUpY = 1;
		coeficienteUpEscala = 1;

		action = new ItemAction();
	}
	
	// Update is called once per frame
	void Update () {

		//Rotation Effect
		transform.Rotate (rotacaoObjeto.x * velocidadeRotacao * Time.deltaTime, rotacaoObjeto.y * velocidadeRotacao * Time.deltaTime, rotacaoObjeto.z * velocidadeRotacao * Time.deltaTime);
		
		//upANDdownY effect
		posicaoAtual.y += velocidadeUpYeffect * Time.deltaTime * coeficienteUpY;
		// The direction flips only after a bound is crossed, so the height can overshoot by one
		// frame's step; with posicaoY 1, upYEffect 0.5 and speed 1, the object rises for about
		// half a second and then falls back to 1.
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
		// Only x is tested, because all three axes take the same step and stay equal; with
		// objetoEscala 1 and escalaEffect 0.2, the scale swings between 1 and 1.2.
		if (escalaAtual.x <= escalaInicial.x) {
			coeficienteUpEscala = 1;
		} else if (escalaAtual.x >= escalaInicial.x + escalaEffect) {
			coeficienteUpEscala = -1;
		}
		
		transform.localScale = escalaAtual;	
	}

	void OnTriggerEnter (Collider hit)
	{
		if (hit.gameObject.tag == "Player") {
			// IDItem chooses the branch in ItemAction and valorObjeto supplies its amount; objects
			// without the Player tag pass through untouched.
			action.itemAction(IDItem, valorObjeto);

			Destroy(gameObject);
		}
	}
}
