/*
 * Drives a ranged weapon carried by the player. Awake loads its saved data, mounts the equipped
 * accessories and registers the weapon in WeaponReference, and Start derives the fire rate,
 * magazine size, ammo split and animation speeds. Each active frame, Update fires when the timer
 * fed by shot() passes the interval, and reloadGunWithShot starts and completes reloads. Hit
 * detection goes to an IShotManager built by reflection from bulletManagerName. Ammo is held in
 * two counters, the loaded magazine and the reserve, and getWeaponData sums them back into the
 * saved data.
 */
using Fenvario;
using System.Reflection;
using UnityEngine;

public class PrimaryWeapon : MonoBehaviour, WeaponAction {

	public WEAPON_NAMES weaponName;

	public Transform personHand;
	public Transform weaponBone;
	public Transform spineBone;
	public Transform rootBone;

	public string animationShot;
	public string animationReload;
	public string walkWeaponAnimation;
	public string animationChangingWeapon;
	public string animationIdle;
	public string animationShotPose;

	public float animationShotSpeed = 1.0f;
	public float animationReloadSpeed = 1.0f;
	public float walkWeaponAnimationSpeed = 1.0f;
	public float animationChangingWeaponSpeed = 1.0f;
	public float animationIdleSpeed = 1.0f;

	/*
     *Balas por minuto? exemplo deus ex human revolution, a uzi tem em torno de 800 bullets/min = 13,3 bullets/seg
     *também depende do jogo, se o jogo é escala 1:1 ou outra escala, no exemplo uzi é medida em CM
     */
	public float disparosPorMinuto;

	/// <summary>
	/// Fraction of the shot interval that the timer is set to after a trigger release or during a
	/// reload; at 0.8 the next shot waits only the remaining 0.2 of an interval.
	/// </summary>
	public float delayToShot = 0.8f;

	/// <summary>
	/// quantidade de balas em cada cartucho
	/// </summary>
	public int quantidadeBalasCartucho;

	/// <summary>
	/// maxima munição que o player pode carregar
	/// </summary>
	public int maxMunicao;

    /// <summary>
    /// this one is used with bulletman as a point for raycast start (where bullet go)
    /// </summary>
	public Transform SaidaProjetil;
	public Transform explosionPos;
	public GameObject bala;

	/// <summary>
	/// renderers para exibir os acessórios da arma
	/// </summary>
	public Renderer weaponForegrip;
	public Renderer weaponMira;
	public Renderer weaponSuporte;
	public Renderer weaponLanterna;
	public Renderer weaponSilenciador;

	public AudioClip tiroSom;
	public AudioClip silencedShot;
	public AudioClip reloadSound;

	public float delayToReloadWeapon = 2.0f;

	/*
     * Tag da bala atual
     * esta tag é tambem utilizada por outros emissores de projeteis e assim tendo o controle de dano de cada projétil/colidível
     */
	public string bulletTag;

    public float rangeShot = 10;

    public string bulletManagerName = "UniqueFrontShot";

	public GameObject flashLight;
	public bool enableFlashLight;
	public bool foregripIsFlashlight;

	private float tempoTiro;
	private float tempoDeDisparo;

	private int municaoCartuchoAtual;
	private int municaoReserva;
	private bool canShot;
	/// <summary>
	/// True while no reload is in progress; both firing and starting a reload require it.
	/// </summary>
	private bool podeRecarregar;
	/// <summary>
	/// Set by reloadWeapon so that reloadGunWithShot also completes a reload when the magazine is
	/// not empty.
	/// </summary>
	private bool isManualReload;

	private bool canUpdate;
	private float delayToReload;

	private Fenvario.WeaponData data;
	private Animation personAnimation;
	private AudioSource myAudio;

	private float weaponDamage;
    
    IShotManager bulletManager;

	/// <summary>
	/// Removes the weapon object when no saved data exists, when the saved weapon is not equipped,
	/// or when its class is neither Primary nor Secundary.
	/// </summary>
	void Awake () {
		myAudio = gameObject.GetComponent<AudioSource> ();

		data = SGBD.readObject<Fenvario.WeaponData>(CATEGORY_KEYS.Weapon, weaponName.ToString());

		if (data == null) {
			Destroy (gameObject);
			return;
		}

		if (data.isEquippedWeapon ()) {
			assembleWeapon ();	
			if(data.classWeapon == WEAPON_TYPE.Primary){

				WeaponReference.primaryWeaponReference = this;
				WeaponReference.primaryWeapon = weaponBone.gameObject;

			} else if(data.classWeapon == WEAPON_TYPE.Secundary){

				WeaponReference.secondWeaponReference = this;
				WeaponReference.secundaryWeapon = weaponBone.gameObject;

			}else{
				Destroy (gameObject);
			}
		}else{
			Destroy (gameObject);
		}

	}

    bool animationReloadPaused = false;
    float lastNormalizedTimeReload = 0;
    float lastSoundTimeReloadSeconds = 0;

    /// <summary>
    /// When true, the next shot first restores the shot clip, pitch 1 and time 0, because the
    /// reload sound may have left the audio source on another clip.
    /// </summary>
    bool changeToSoundShot = true;

	void Start () {
		float shotDelay = 0;
		int bulletCartridge = 0;
		int bulletReserve = 0;

		// calculateBonusUpgrade fills the three values by ref. The second enlarges the magazine
		// and the third is added to the per-minute rate below.
		UPGRADE_BONUS.calculateBonusUpgrade (weaponName, data.getUpgrades (), ref shotDelay, ref bulletCartridge, ref bulletReserve);
		BulletList.listBulletReference.addUpgradeBullet (bala.tag, shotDelay);

		quantidadeBalasCartucho = UPGRADE_BONUS.getCartridgeWeapon (weaponName) + bulletCartridge;

		disparosPorMinuto = UPGRADE_BONUS.getShotPerMinute (weaponName);
		disparosPorMinuto += bulletReserve;

		// The cap covers the loaded magazine plus the reserve, so addCartridge and addBullets keep
		// the reserve at most one magazine below it.
		maxMunicao = quantidadeBalasCartucho * StoreObjectManager.CARTRIDGE_LIMIT;

		personAnimation = PlayerPrincipalReference.playerAnimationReference;

		weaponBone.parent = personHand;

		// Reduces to 60 / disparosPorMinuto seconds per shot, so 800 per minute gives 0.075 s. A
		// rate of 0 gives infinity, and the fire check then never passes.
		tempoDeDisparo = 1000f / (disparosPorMinuto / 60f) / 1000f;

		// Reload, shot and weapon-change clips mix only from the spine on layer 3, above the shot
		// pose on layer 2 and walk and idle on layer 1. This lets the upper body act while the
		// legs walk.
		personAnimation [animationReload].AddMixingTransform (spineBone);
		personAnimation [animationReload].layer = 3;
		// Speed makes the clip last as long as the reload sound times animationReloadSpeed: a 2 s
		// clip with a 1.5 s sound at factor 1 plays at about 1.33. The shot clip below likewise
		// spans one shot interval.
		personAnimation [animationReload].speed = personAnimation [animationReload].length / (reloadSound.length * animationReloadSpeed);

		personAnimation [animationShot].AddMixingTransform (spineBone);
		personAnimation [animationShot].layer = 3;
		personAnimation [animationShot].speed = personAnimation [animationShot].length / (tempoDeDisparo * animationShotSpeed);

		personAnimation [animationChangingWeapon].AddMixingTransform (spineBone);
		personAnimation [animationChangingWeapon].layer = 3;
		personAnimation [animationChangingWeapon].speed = animationChangingWeaponSpeed;

		personAnimation [animationShotPose].AddMixingTransform (spineBone);
		personAnimation [animationShotPose].layer = 2;

		personAnimation [walkWeaponAnimation].AddMixingTransform (rootBone);
		personAnimation [walkWeaponAnimation].layer = 1;
		personAnimation [walkWeaponAnimation].speed = walkWeaponAnimationSpeed;


		personAnimation [animationIdle].AddMixingTransform (rootBone);
		personAnimation [animationIdle].layer = 1;
		personAnimation [animationIdle].speed = animationIdleSpeed;


		 
		municaoReserva = data.getBullets ();

		// Saved bullets fill the magazine first. With 15 per magazine, 40 saved gives 15 loaded
		// and 25 reserve, and 10 saved gives 10 loaded and 0 reserve.
		if (municaoReserva >= quantidadeBalasCartucho) {
			municaoCartuchoAtual = quantidadeBalasCartucho;
			municaoReserva -= quantidadeBalasCartucho;
		} else if (municaoReserva > 0) {
			municaoCartuchoAtual = municaoReserva;
			municaoReserva = 0;
		} else {
			municaoCartuchoAtual = 0; 
			municaoReserva = 0; 
		}

		podeRecarregar = true;

		weaponDamage = BulletList.listBulletReference.getValueListBullet (bulletTag);

        string shotManager = bulletManagerName;

        if (shotManager.Equals(string.Empty)) {
            bulletManager = null;
        } else {
            // CreateInstance returns null for an unknown class name, which the null check below
            // absorbs. A class that is found but is not an IShotManager makes the cast throw.
            Assembly myAssembly = Assembly.GetExecutingAssembly();

            object result = myAssembly.CreateInstance(shotManager);
            bulletManager = (IShotManager)result;

        }

        if (bulletManager != null) {
            bulletManager.configure(weaponDamage, rangeShot);
        }

		myAudio.clip = tiroSom;
	}

    private void Update() {
        if (WeaponReference.gerenciadorArma != null)
        {

            if (canUpdate 
                && CharacterLifeController.lifeCharacterReference.canMove () 
                && !WeaponReference.gerenciadorArma.getStateChangingWeapon())
            {

                // On resuming after a pause, restores the reload speed. If a reload had begun, it
                // replays it from the saved point with the sound at the saved time.
                if (animationReloadPaused) {
                    animationReloadPaused = false;
                    personAnimation [animationReload].speed = personAnimation [animationReload].length / (reloadSound.length * animationReloadSpeed);

                    if (lastNormalizedTimeReload > 0) {

                        personAnimation [animationReload].normalizedTime = lastNormalizedTimeReload;
                        personAnimation.Play (animationReload);

                        myAudio.clip = reloadSound;
                        myAudio.pitch = 1 / animationReloadSpeed;
                        myAudio.time = lastSoundTimeReloadSeconds;
                        myAudio.Play ();

                        changeToSoundShot = true;
                    }
                }

                // Fires only once the timer exceeds the interval, while shot() holds canShot and
                // no reload runs.
                if (tempoTiro > tempoDeDisparo && canShot && podeRecarregar) {

					// se munição maior que zero ou se julga true, pois é do debug o HASINFINITYBULLETS
					if( (municaoCartuchoAtual > 0) || SceneController.instance.stats.hasInfinityBullets()){

						delayToReload = 0;

                        if (changeToSoundShot)
                        {
                            myAudio.clip = tiroSom;

                            myAudio.pitch = 1;
                            myAudio.time = 0;

                            changeToSoundShot = false;
                        }

						myAudio.Play ();

						if(!SceneController.instance.stats.hasInfinityBullets()){

							municaoCartuchoAtual--;
							WeaponReference.gerenciadorArma.showCartridgeBullets ();
                		}

						personAnimation.Play (animationShot);

						raycastShot ();

						ShotExplosionParticle.instance.showParticle (explosionPos.position);

					}

					// The timer restarts even when the magazine is empty, so an empty trigger pull
					// also waits a full interval.
					tempoTiro = 0;
	            }

                reloadGunWithShot ();
			} else {

                // Blocked frames freeze the reload animation at speed 0 and record its progress
                // once; the flag keeps later blocked frames from overwriting the saved point.
                if (!animationReloadPaused) {
                    lastNormalizedTimeReload = personAnimation [animationReload].normalizedTime;
                    lastSoundTimeReloadSeconds = myAudio.time;
                    personAnimation [animationReload].speed = 0;
                    animationReloadPaused = true;

                    changeToSoundShot = true;
                }

			}
		}
	}

	private void reloadGunWithShot(){
		// Acts only after tempoDeDisparo * delayToReloadWeapon seconds since the last shot, which
		// is 0.15 s for 0.075 and 2. delayToReload is not reset here, so the check then runs every
		// frame until the next shot. The first qualifying call starts the reload, and later calls
		// wait for its animation to end before moving ammo.
		if(delayToReload >= tempoDeDisparo * delayToReloadWeapon){

			if( ((municaoCartuchoAtual < 1) && (municaoReserva > 0)) || isManualReload ){
				if(podeRecarregar){
					personAnimation.Play (animationReload);
					myAudio.clip = reloadSound;
                    myAudio.pitch = 1 / animationReloadSpeed;

                    myAudio.Play ();

					podeRecarregar = false;
					MovementListener.reloadedGun = true;
				}else if(!personAnimation.IsPlaying (animationReload)) {
					// Moves only what the magazine lacks. With 15 per magazine, 3 loaded and 20 in
					// reserve, 12 move, giving 15 and 8; with 5 in reserve the magazine ends at 8
					// and the reserve at 0.
					int diferencaMunicao = quantidadeBalasCartucho - municaoCartuchoAtual;

					if(municaoReserva <= diferencaMunicao){
						municaoCartuchoAtual += municaoReserva;
						municaoReserva = 0;
					}else{
						municaoCartuchoAtual += diferencaMunicao;
						municaoReserva -= diferencaMunicao;
					}

					internalCancelReloadGun ();
				}

				LaserCollisionDetection.enable = false;

				// Reapplied on every reload frame so that, once ammo is in, the first shot still
				// waits the remaining part of an interval.
				tempoTiro = tempoDeDisparo * delayToShot;
				WeaponReference.gerenciadorArma.showCartridgeBullets ();
			}

		}else{
			delayToReload += Time.deltaTime;
		}
	}

	private void internalCancelReloadGun(){
		podeRecarregar = true;
		MovementListener.reloadedGun = false;

		myAudio.pitch = 1;

		myAudio.clip = tiroSom;

		isManualReload = false;
	}

	/// <summary>
	/// Returns true only when this call started the reload animation; during a running reload it
	/// still resets the timer but returns false. The ammo itself moves later in reloadGunWithShot,
	/// after its delay.
	/// </summary>
	public bool reloadWeapon(){
		bool startReload = false;

		if ((municaoCartuchoAtual < quantidadeBalasCartucho) && (municaoReserva > 0)) {
			if (podeRecarregar) {
				personAnimation.Play (animationReload);
				myAudio.clip = reloadSound;
				myAudio.pitch = 1 / animationReloadSpeed;
				myAudio.Play ();

				podeRecarregar = false;
				MovementListener.reloadedGun = true;
				isManualReload = true;

				startReload = true;
			}

			LaserCollisionDetection.enable = false;

			tempoTiro = tempoDeDisparo * delayToShot;
			WeaponReference.gerenciadorArma.showCartridgeBullets ();
		}

		return startReload;
	}

	/// <summary>
	/// Called while the trigger is held. Power scales how fast the timer fills, so 2 reaches the
	/// interval in half the time, and the laser is shown only when no reload runs.
	/// </summary>
	public void shot(float power){
		tempoTiro += Time.deltaTime * power;
		canShot = true;
		personAnimation.Play (animationShotPose);

		if(podeRecarregar){
			LaserCollisionDetection.enable = true;
		}
	}

	/// <summary>
	/// Releasing sets the timer to delayToShot of an interval; during a reload the shot pose keeps
	/// playing.
	/// </summary>
	public void notShot(){
		LaserCollisionDetection.enable = false;

		canShot = false;
		tempoTiro = tempoDeDisparo * delayToShot;

		if(podeRecarregar){
			personAnimation.Stop (animationShotPose);
		}
	}

	/// <summary>
	/// Adds valor whole magazines to the reserve. It refuses when the reserve plus one magazine
	/// already reaches maxMunicao, and otherwise clamps to maxMunicao minus one magazine: with 15
	/// per magazine and a cap of 90, a reserve of 70 plus 2 magazines ends at 75.
	/// </summary>
	public bool addCartridge(int valor){
		if((municaoReserva + quantidadeBalasCartucho) >= maxMunicao) {
			return false;
		}

		municaoReserva += valor * quantidadeBalasCartucho;
		if ((municaoReserva + quantidadeBalasCartucho) > maxMunicao) {
			municaoReserva = maxMunicao - quantidadeBalasCartucho;
		}

		return true;
	}

	public bool addBullets(int valor){
		if ((municaoReserva + quantidadeBalasCartucho) >= maxMunicao) {
			return false;
		} 
			
		municaoReserva += valor;
		if ((municaoReserva + quantidadeBalasCartucho) > maxMunicao) {
			municaoReserva = maxMunicao - quantidadeBalasCartucho;
		}

		return true;
	}

	public void resumeUpdate(){
		canUpdate = true;
	}

	public void pauseUpdate(){ 
		canUpdate = false;

		myAudio.Stop ();

	}

	public bool getCanUpdate(){
		return canUpdate;
	}

	public string getAnimation(){
		return walkWeaponAnimation;
	}

	public string getAnimationChangingWeapon(){
		return animationChangingWeapon;
	}

	public string getAnimationIdle(){
		return animationIdle;
	}

	public string getAnimationPose(){
		return animationShotPose;
	}

	public bool getShotState(){
		return personAnimation.IsPlaying(animationShot);
	}

	/// <summary>
	/// Writes loaded plus reserve ammo into the saved data before returning it, which Start splits
	/// again on the next load.
	/// </summary>
	public Fenvario.WeaponData getWeaponData(){
		int munition = municaoReserva + municaoCartuchoAtual;
		data.setBullets (munition);
		
		return data;
	}

	/// <summary>
	/// Hides every accessory renderer and shows those whose upgrade is equipped. It then destroys
	/// the objects of any still hidden, so only equipped accessories remain.
	/// </summary>
	private void assembleWeapon(){

		changeVisibleRenderer (false, weaponForegrip);
		changeVisibleRenderer (false, weaponLanterna);
		changeVisibleRenderer (false, weaponMira);
		changeVisibleRenderer (false, weaponSuporte);
		changeVisibleRenderer (false, weaponSilenciador);

		for(int i=0; i < data.getUpgrades ().Count; i++){

			if (data.getUpgrades () [i].isEquipped ()) {

				switch(data.getUpgrades()[i].getUpgrade()){
					
				case WEAPON_UPGRADES.Foregrip:
					changeVisibleRenderer (true, weaponForegrip);

					// A foregrip marked as flashlight removes the light object unless
					// enableFlashLight is set; the Lanterna case does the same without the
					// foregrip condition.
					if (foregripIsFlashlight && !enableFlashLight && flashLight != null) {
						Destroy (flashLight);
					}

					break;

				case WEAPON_UPGRADES.Lanterna:
					changeVisibleRenderer (true, weaponLanterna);

					if (!enableFlashLight && flashLight != null) {
						Destroy (flashLight);
					}

					break;

				case WEAPON_UPGRADES.Mira:
					changeVisibleRenderer (true, weaponMira);
					break;

				case WEAPON_UPGRADES.Suporte:
					changeVisibleRenderer (true, weaponSuporte);
					break;

				case WEAPON_UPGRADES.Silenciador:
					// The Beretta ignores the silencer upgrade. Other weapons show the silencer
					// and swap the shot sound, which Start later assigns to the audio source.
					if(weaponName != WEAPON_NAMES.Beretta){
						changeVisibleRenderer (true, weaponSilenciador);
						tiroSom = silencedShot;
					}

					break;

				default:
					break;

				}
			}		
		}

		destroyRendererDisabled (weaponForegrip);
		destroyRendererDisabled (weaponLanterna);
		destroyRendererDisabled (weaponMira);
		destroyRendererDisabled (weaponSuporte);
		destroyRendererDisabled (weaponSilenciador);
	}
		
	private void changeVisibleRenderer(bool visible, Renderer obj){
		if (obj != null) {
			obj.enabled = visible;
		}
	}

	private void destroyRendererDisabled(Renderer obj){
		if ((obj != null) && (!obj.enabled)) {
			DestroyImmediate (obj.gameObject);
		}
	}

	public int getMunicaoAtual(){
		return municaoCartuchoAtual;
	}

	public int getMunicaoReserva(){
		return municaoReserva;
	}

	private void raycastShot(){
        if (bulletManager != null) {
            bulletManager.shot(SaidaProjetil.forward, SaidaProjetil.position);
        }
        SceneController.instance.stats.incBulletsFired();
	}

	public bool getPodeRecarregar() {
		return podeRecarregar;
	}

}
