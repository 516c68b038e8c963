using UnityEngine;

//Classe que pode ser atribuida na cena para mudar os parametros de criação dos zumbis.
public class ConfigurationZombieScene:MonoBehaviour{

    /// <summary>
    /// Inspector values for this scene. Awake copies them into the static fields that the rest of
    /// the game reads.
    /// </summary>
    public  float damageFactor = 1.0f;
    public  float lifeFactor = 1.0f;	
    public  float velocityFactor = 1.0f;
    public  float edgeMeasure = 2.0f;
    public  float playerTakeDamageFactor = 1.0f;
    public  float vehiclesLifeFactor = 1.0f;

	/// <summary>
	/// Static values persist across scene loads. If a scene has no instance of this component, it
	/// keeps the previous scene's values; with no instance ever loaded they stay at these defaults.
	/// </summary>
	public static float damageFactorScene = 1.0f;
	public static float lifeFactorScene = 1.0f;	
    public static float velocityFactorScene = 1.0f;
    /// <summary>
    /// The static default here is 1.0, while the inspector default of edgeMeasure is 2.0. Which
    /// value applies depends on whether an instance runs Awake.
    /// </summary>
    public static float edgeMeasureScene = 1.0f;
    public static float playerTakeDamage = 1.0f;
    public static float vehiclesLife = 1.0f;

	//Método usado para atribuir aos componentes estáticos os valores de configuração de zumbis.
    void Awake(){

    	// Done in Awake so the factors are in place before Start on objects that read them.
    	// Objects already created earlier in the same frame may still read the old values.
    	damageFactorScene = damageFactor;
    	lifeFactorScene = lifeFactor;
    	velocityFactorScene = velocityFactor;
    	edgeMeasureScene = edgeMeasure;
        playerTakeDamage = playerTakeDamageFactor;
        vehiclesLife = vehiclesLifeFactor;   	
    }

    void Update(){
    	//Nada faz
    }

}
