using UnityEngine;

/// <summary>
/// Advances the tutorial once this car's life reaches zero.
/// </summary>
public class CarExplodeNextStep : MonoBehaviour {

    /// <summary>
    /// Minha referencia para a classe que controla a explosão dos carros.
    /// </summary>
    private ExplosionCar myCar;

    void Start() {
        myCar = GetComponent<ExplosionCar>();
    }

    void Update() {
        if (myCar.getLife() <= 0) {
            TutorialManager.instance.nextStep();
            Destroy(this);
        }
    }

}
