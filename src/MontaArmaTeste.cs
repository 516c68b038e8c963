/*
 * Lets the player assemble a test weapon. A touch on the magazine adds ten bullets, and a touch on
 * a part toggles it; keyboard keys do the same and also switch on upgrade tiers. Each frame,
 * changeColors repaints every part from its flag, white when on and black when off. MenuScript
 * calls salvaTudo through the static reference before loading a scene, which writes the choices
 * out as weapon data.
 */
using UnityEngine;


public class MontaArmaTeste : MonoBehaviour {

	public static MontaArmaTeste reference;

	/// <summary>
	/// Used by salvaTudo to pick the weapon type and to key the saved data.
	/// </summary>
	public WEAPON_NAMES name;

	public GameObject cartucho;
	public GameObject foregrip;
	public GameObject mira;
	public GameObject suporte;
	public GameObject lanterna;

	public bool foregripBol;
	public bool miraBol;
	public bool suporteBol;
	public bool lanternaBol;

	public bool up1;
	public bool up2;
	public bool up3;
	public bool up4;
	public bool up5;
	
	public GUIText texto;
	
	/// <summary>
	/// Starts at 0 and only grows, ten at a time.
	/// </summary>
	private int bullets;
	
	// Use this for initialization
	void Start () {
		// Registers this as the instance MenuScript saves from; a later instance replaces it.
		reference = this;
		// Parts start black to match the flags' false default. Flags set true in the Inspector
		// turn white on the first Update through changeColors.
		foregrip.GetComponent<Renderer>().material.color = Color.black;
		mira.GetComponent<Renderer>().material.color = Color.black;
		suporte.GetComponent<Renderer>().material.color = Color.black;
		lanterna.GetComponent<Renderer>().material.color = Color.black;
	}
	
	// Update is called once per frame
	void Update () {
		texto.text = "Balas " + bullets;
		// Raycasts from every touch, but only a touch in its first frame that hits a collider is
		// acted on.
		for(int q = 0; q < Input.touches.Length; q++){
			RaycastHit hit;
			Ray ray;
			Touch touch = Input.touches[q];
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(q).position);
			if(Physics.Raycast(ray, out hit) && touch.phase == TouchPhase.Began){
				touchObjects(hit);
			}
		}
		
		// G, H, J and K toggle the four parts, as touches do. The number keys below only switch
		// tiers on and never off.
		if(Input.GetKeyDown(KeyCode.G)){
			foregripBol = !foregripBol;
		}
		
		if(Input.GetKeyDown(KeyCode.H)){
			miraBol = !miraBol;
		}
		
		if(Input.GetKeyDown(KeyCode.J)){
			suporteBol = !suporteBol;
		}
		
		if(Input.GetKeyDown(KeyCode.K)){
			lanternaBol = !lanternaBol;
		}
		
		if(Input.GetKeyDown(KeyCode.L)){
			bullets += 10;
		}

		if(Input.GetKeyDown(KeyCode.Alpha1)){
			up1 = true;
		}

		if(Input.GetKeyDown(KeyCode.Alpha2)){
			up2 = true;
		}

		if(Input.GetKeyDown(KeyCode.Alpha3)){
			up3 = true;
		}

		if(Input.GetKeyDown(KeyCode.Alpha4)){
			up4 = true;
		}
		
		if(Input.GetKeyDown(KeyCode.Alpha5)){
			up5 = true;
		}

		changeColors();
	}
	
	void touchObjects(RaycastHit hit){
		// The checks are independent ifs compared by object identity; a touch on anything else
		// changes nothing.
		if(hit.collider.gameObject == cartucho){
			bullets += 10;
		}
		
		if(hit.collider.gameObject == foregrip){
			foregripBol = !foregripBol;
		}
		
		if(hit.collider.gameObject == mira){
			miraBol = !miraBol;
		}
		
		if(hit.collider.gameObject == suporte){
			suporteBol = !suporteBol;
		}
		
		if(hit.collider.gameObject == lanterna){
			lanternaBol = !lanternaBol;
		}
	}

	void changeColors(){
		if(foregripBol){
			foregrip.GetComponent<Renderer>().material.color = Color.white;
		}else{
			foregrip.GetComponent<Renderer>().material.color = Color.black;
		}
		
		if(miraBol){
			mira.GetComponent<Renderer>().material.color = Color.white;
		}else{
			mira.GetComponent<Renderer>().material.color = Color.black;
		}
		
		if(suporteBol){
			suporte.GetComponent<Renderer>().material.color = Color.white;
		}else{
			suporte.GetComponent<Renderer>().material.color = Color.black;
		}
		
		if(lanternaBol){
			lanterna.GetComponent<Renderer>().material.color = Color.white;
		}else{
			lanterna.GetComponent<Renderer>().material.color = Color.black;
		}
	}

	/// <summary>
	/// Saves the assembled weapon under its name: the bullets, and the parts switched on and the
	/// tiers set as its upgrades, so the scene that starts next finds it.
	/// </summary>
	public void salvaTudo(){
		// The type comes from which list holds the name, primary checked first. A name in neither
		// list counts as White.
		WEAPON_TYPE type = System.Array.IndexOf(WEAPON_TYPES_NAME.PRIMARY_WEAPONS, name) >= 0 ? WEAPON_TYPE.Primary
			: System.Array.IndexOf(WEAPON_TYPES_NAME.SECONDARY_WEAPONS, name) >= 0 ? WEAPON_TYPE.Secundary : WEAPON_TYPE.White;
		Fenvario.WeaponData data = new Fenvario.WeaponData(bullets, type, name);
		// set and upgrades are parallel arrays, so their orders must stay in step. For example,
		// miraBol at index 1 adds Mira, and up3 at index 6 adds Upgrade_III.
		bool[] set = { foregripBol, miraBol, suporteBol, lanternaBol, up1, up2, up3, up4, up5 };
		WEAPON_UPGRADES[] upgrades = { WEAPON_UPGRADES.Foregrip, WEAPON_UPGRADES.Mira, WEAPON_UPGRADES.Suporte, WEAPON_UPGRADES.Lanterna,
			WEAPON_UPGRADES.Upgrade_I, WEAPON_UPGRADES.Upgrade_II, WEAPON_UPGRADES.Upgrade_III, WEAPON_UPGRADES.Upgrade_IV, WEAPON_UPGRADES.Upgrade_V };
		for(int i = 0; i < set.Length; i++){
			if(set[i]){
				data.addUpgrade(new Fenvario.WeaponUpgrade(upgrades[i]));
			}
		}
		Fenvario.WeaponData.SAVE_WEAPON_DATA(data);
	}
}
