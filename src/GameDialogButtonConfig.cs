/// <summary>
/// Holds a button's visibility and label unchanged after construction; GameDialog reads them when
/// it binds its two buttons.
/// </summary>
public class GameDialogButtonConfig {

	private bool visible;
	private string text;

	public GameDialogButtonConfig (bool visible, string text){

		this.visible = visible;

		this.text = text;
	}

	public bool isVisible(){

		return visible;
	}

	public string getText(){

		return text;
	}

}
