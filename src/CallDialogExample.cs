/*
 * Opens three kinds of dialog through SceneController and reacts to their button clicks. Each
 * click method opens a dialog and then records its kind in t, which onClick reads to choose
 * between closing the dialog, closing it through SceneController, or closing it and quitting the
 * application. Only clickExit passes this object as the listener.
 */
using UnityEngine;

public class CallDialogExample : MonoBehaviour, GameDialogListener {

	/// <summary>
	/// Kind of dialog opened last. It is overwritten on each click, so onClick always acts on the
	/// most recent one.
	/// </summary>
	CallDialogExampleType t;

	void Start () {

	}
	void Update () {

	}

	public void clickSimple () {
		SceneController.instance.showDialog("Mensagem simples, apenas para confimaçao da leitura deste texto que nao e muito complexo e nem extenso. Seja feliz e se divirta meu querido. So para confirmar, voce leu todo este texto gigantemente extenso e muito bem formatado em grandes institutos de formatacao de textos para jogos de Android?????????.", "Ok, eu concordo com os termos");
		t = CallDialogExampleType.SIMPLE;
	}

	public void clickConfig () {
		GameDialogConfig config = new GameDialogConfig (new GameDialogButtonConfig(true, "BOTAO 1"), new GameDialogButtonConfig(true, "<--_BOTAO_ 2 _-->"), "Simples caixote");
		SceneController.instance.showDialog (config);
		t = CallDialogExampleType.CONFIG;
	}

	public void clickExit () {
		GameDialogConfig config = new GameDialogConfig (null, new GameDialogButtonConfig(true, "FECHAR A APLICACAO"), "VAMOS LOGO FECHAR ESTA APLICACAO QUE NAO ESTA RESPONDENDO PARA NADA...");
		SceneController.instance.showDialog (this, config);
		t = CallDialogExampleType.EXIT;
	}
	
	public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn) {
		if (clicked == GameDialogButton.BUTTON_1) {
			if (t == CallDialogExampleType.SIMPLE) {
				who.close();
			} else if (t == CallDialogExampleType.CONFIG) {
				who.close();
			} 
		} else if (clicked == GameDialogButton.BUTTON_2) {
			if (t == CallDialogExampleType.CONFIG) {
				SceneController.instance.closeDialog();
			} else if (t == CallDialogExampleType.EXIT) {
				who.close();
				Application.Quit();
			}
		}
	}
}
