/*
 * Handles one 3D store item. Awake caches its child renderers, gets its manager from
 * StoreObjectManager.GET_MANAGER(type), saves obj's rotation and hides the renderers. moveTo(pos,
 * velocity) starts a timed slide that Update advances each frame, while moveTo(pos) places the
 * item at once but only when no slide is running. While the item is selected and rotate is on,
 * Update also follows a single finger's horizontal drag to spin obj.
 */
using UnityEngine;

public class StoreObjectController : MonoBehaviour {
       /// <summary>
       /// The type field set on each item chooses its StoreObjectManager in Awake.
       /// </summary>
       public enum ObjectType
       {
            /**
             * ARMAS DE FOGO
             */
             M4, AK47, AUGA3, FNFAL, G36C, MP5, M5, Beretta, Caracal_F, Desert_Eagle_Gold, Desert_Eagle, Glock_G25, Revolver_Python, Uzi,
            /**
             * ARMAS CORPO A CORPO
             */
             Bastao_Baseball, Bastao_Baseball_Espinhos, Espada, Faca, Facao, Machado, Taco_Golfe,
            /**
             * ITENS 
          */
            Remedio, Kit_Socorros, Desfibrilador, Bolsa_Pequena, Bolsa_Grande, Maquina_Moeda, Colete_Simples, Colete_Robusto,
            /**
             * ITENS PARA DESENCANTO
             */
             Vacina_Zumbi, Potencializador_Arma, Replicador_Score, Super_Velocidade, Construtor_Primeira,
            /**
             * GOLD CARD
             */
             Gold_20000, Gold_50000, Gold_100000, Gold_250000, Gold_500000,
             /**
             * KITS
             */
             Aprendizado_Kit, Investiment_Kit, Runner_Kit, Defensive_Kit, Survivor_Kit, Special_Forces_Kit, Soldier_Kit, Medic_Kit,
             /**
              * SPECIAL ITENS
              */
             Remove_ADS, Remove_ADS_20000_Gold, Remove_ADS_100000_Gold,

            /**
             * MELHORIAS DE ARMAS DE FOGO
             */
            Upgrade_I, Upgrade_II, Upgrade_III, Upgrade_IV, Upgrade_V,
            /**
             * ACESSORIOS
             */
             Foregrip, Lanterna, Mira, Suporte, Silenciador,
            
            /**
            *  NOVOS GOLD CARD
            */
            Gold_10000, Gold_35000, Gold_75000, Gold_150000, Gold_200000,

            /**
             * MUNICOES PARA COMPRA
             */
             Bullet_I, Bullet_II

       }//ObjectType

	/// <summary>
	/// The transform that is actually moved and rotated. The renderers are collected from this
	/// component's children instead.
	/// </summary>
	public Transform obj;
	public ObjectType type;

	private StoreObjectManager manager;

	private Renderer[] myRenderers;
	/// <summary>
	/// Start and end points of the current slide. from is taken from obj's position when the slide
	/// begins.
	/// </summary>
	private Vector3 from;
	private Vector3 to;
	private Quaternion originalRotation;

	private bool moving;
    private bool selected;
    public bool rotate = true;

	private float velocity = 1;
	/// <summary>
	/// Slide progress, from 0 at the start to 1 at the end.
	/// </summary>
	private float alpha;
    /// <summary>
    /// Degrees of rotation per pixel of horizontal drag. A 100 px drag turns obj by 30 degrees.
    /// </summary>
    private readonly float rotCoeficient = 0.3f;
    /// <summary>
    /// -1 means no finger is being tracked.
    /// </summary>
    private int fingerID = -1;
    private Vector2 lastTouchPos;

	void Awake()
	{
		myRenderers = GetComponentsInChildren<Renderer> ();
		// The manager is set here, so getManager returns it only after Awake has run.
		manager = StoreObjectManager.GET_MANAGER (type);
		originalRotation = obj.rotation;

		// The item starts hidden until its category calls setEnable(true).
		setEnable (false);
	}

	void Update () 
	{
		if (moving) 
		{
			// Example: with velocity 2, alpha reaches 1 after 0.5 s.
			alpha += velocity * Time.deltaTime;
			
			// alpha is clamped so the item ends exactly on to. Vector3.Slerp treats the points as
			// directions from the origin, so the path curves instead of running straight.
			if(alpha >= 1){
				alpha = 1;
				obj.transform.position = Vector3.Slerp(from, to, alpha);
				moving = false;
			}
			else
			{
				obj.transform.position = Vector3.Slerp(from, to, alpha);
			}
		}//fim if

        if (selected && rotate)
            touchRotationEffect();
	}//fim Update

	public void moveTo(Vector3 pos, float velocity)
	{
		this.moving = true;
		this.to = pos;
		// from is read from obj's current position, so a new slide started mid-animation carries
		// on from where the item is.
		this.from = obj.transform.position;
		this.velocity = velocity;
		this.alpha = 0;
	}//fim moveTo

	public void moveTo(Vector3 pos)
	{
        // An instant placement is ignored while a slide is running, so it doesn't cut the
        // animation short.
        if (!this.moving)
            obj.transform.position = pos;
	}//fim moveTo

	public void select()
	{
		selected = true;
		// Selecting an item restores its saved rotation, which undoes earlier touch spins.
		resetRotation ();
	}//fim select

	public void deselect()
	{
		selected = false;
	}//end deselect

	public void resetRotation()
	{
		obj.rotation = originalRotation;
	}//fim resetRotation

	private void setEnableElements(bool enable)
	{
		foreach (Renderer r in myRenderers) {
			r.enabled = enable;
		}
	}//fim setEnableElements

	public void setEnable(bool enable)
	{
		setEnableElements (enable);
	}//fim setEnable

	public StoreObjectManager getManager()
	{
		return manager;
	}

    /***
     * Function that consider if the player is dragging a finger on touch screen to rotate the object
     * */
    private void touchRotationEffect()
    {
        Touch t;
        for (int i = 0; i < Input.touches.Length; i++)
        {
            t = Input.touches[i];
            // With no finger tracked, the first touch that begins in this frame is captured along
            // with its position.
            if (fingerID == -1)
            {
                if (t.phase.Equals(TouchPhase.Began))
                {
                    fingerID = t.fingerId;
                    lastTouchPos = t.position;
                }//fim if
            }//fim if
            else if (fingerID == t.fingerId)
            {
                if (t.phase.Equals(TouchPhase.Moved))
                {
                    Vector2 nextPos = t.position;
                    // Only the horizontal movement counts. Vertical drag is ignored.
                    float dist = nextPos.x - lastTouchPos.x;
                    // The rotation is about obj's local Z axis, scaled by rotCoeficient.
                    obj.Rotate(0, 0, dist * rotCoeficient);
                    lastTouchPos = nextPos;
                }
                else if (t.phase.Equals(TouchPhase.Ended))
                {
                    // Ending the tracked touch frees the slot so a new finger can be captured.
                    fingerID = -1;
                }
            }//fim if finger
        }//fim for Touch
    }//fim touchRotationEffect
}//fim StoreObjectController
