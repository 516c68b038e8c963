using UnityEngine;

public class RummageNextStep : MonoBehaviour {

    /// <summary>
    /// Qual objeto com a string o player irá verificar.
    /// </summary>
    public byte index;

    /// <summary>
    /// Minha referencia para o sistema de VERIFICAÇÃO DE OBJETOS.
    /// </summary>
    private RummageSystem myRummage;

    void Start() {
        myRummage = GetComponent<RummageSystem>();
    }

    void Update() {
        // A value of 2 marks the object at index as fully searched; the index must fit the
        // searched array.
        if (myRummage.searched[index] == 2) {
            TutorialManager.instance.nextStep();
            Destroy(this);
        }
    }

}
