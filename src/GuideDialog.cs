/*
 * A GameDialog whose only action is closing. Button 1 reports GameDialogButton.Close with -1 to
 * the listener and then closes. The five-argument init can make the dialog close itself after a
 * countdown.
 */
using UnityEngine;

public class GuideDialog : GameDialog {
	
	private bool autoDestroy = false;
	private float timeToDestroy = 9999.9f;

	public override void onClickButton1() {
		if (listener != null) {
			listener.onClick(this, GameDialogButton.Close, -1);
		}
		this.close ();
	}
	public override void onClickButton2() {
	}
	
	public override void Update() {

		// The countdown only runs while SceneController reports the game as not paused.
		// autoDestroy is cleared after firing so the close happens once.
		if (autoDestroy) {
			if (!SceneController.instance.isPaused()) {
				timeToDestroy -= Time.deltaTime;
				if (timeToDestroy < 0) {
					this.onClickButton1();
					autoDestroy = false;
				}
			}
		} else {
			return;
		}
	}
	
	public override void init(GameDialogListener listener, GameDialogConfig config, DIALOG_TYPE type) {
		this.listener = listener;
		this.config = config;
		this.dialogType = type;
		this.autoDestroy = false;
		this.timeToDestroy = 9999.9f;
	}
	
	public void init (GameDialogListener listener, GameDialogConfig config, DIALOG_TYPE type, bool autoDestroy, float timeToDestroy) {
		this.listener = listener;
		this.config = config;
		this.dialogType = type;
		this.autoDestroy = autoDestroy;
		this.timeToDestroy = timeToDestroy;
	}
}
