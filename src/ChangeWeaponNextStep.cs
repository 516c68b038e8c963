using UnityEngine;

public class ChangeWeaponNextStep : MonoBehaviour {

    /// <summary>
    /// Minha referencia para o componente que controla as armas.
    /// </summary>
    private GerenciaArma refGerenciaArma;
    /// <summary>
    /// Guarda a arma selecionada antes do player troca-la.
    /// </summary>
    private byte lastWeapon;
    /// <summary>
    /// Verifica se é o primeiro passo, irá pegar a arma atual do player.
    /// </summary>
    private bool first = true;

    void Start() {
        refGerenciaArma = GetComponent<GerenciaArma>();
    }

    /// <summary>
    /// The weapon is read on the first Update, after all Start calls, so the baseline is the one in
    /// use when play begins.
    /// </summary>
    void Update() {
        if (first) {
            lastWeapon = (byte)refGerenciaArma.getSelectedWeapon();
            first = false;
        } else if (lastWeapon != refGerenciaArma.getSelectedWeapon()) {
            TutorialManager.instance.nextStep();
            Destroy(this);
        }
    }

}
