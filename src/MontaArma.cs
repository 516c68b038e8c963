/*
 * Sets up a touch screen for assembling a weapon: Start hides the five part renderers and stacks
 * their labels, and each new touch on a label toggles that part's visibility, while the start
 * label loads scene 1.
 */
using UnityEngine;

public class MontaArma : MonoBehaviour {

	public Renderer Foregrip;
	public Renderer Silenciador;
	public Renderer Cartucho;
	public Renderer Mira;
	public Renderer Lanterna;

	public GUIText GForegrip;
	public GUIText GSilenciador;
	public GUIText GCartucho;
	public GUIText GMira;
	public GUIText GLanterna;
	public GUIText StartButton;

	// Use this for initialization
	void Start () {

		// Every part starts hidden, so each first tap on a label makes its part visible.
		Foregrip.enabled = false;
		Silenciador.enabled = false;
		Cartucho.enabled = false;
		Mira.enabled = false;
		Lanterna.enabled = false;
	
		// GUIText positions are in viewport units, so the labels sit at the left edge in a column
		// from y 1 down to 0.2, 0.2 apart.
		GForegrip.transform.position = new Vector3(0,1,0);
		GSilenciador.transform.position = new Vector3(0,0.8f,0);
		GCartucho.transform.position = new Vector3(0,0.6f,0);
		GMira.transform.position = new Vector3(0,0.4f,0);
		GLanterna.transform.position = new Vector3(0,0.2f,0);
	}
	
	// Update is called once per frame
	void Update () {
		verificaTouch();
	}

	void verificaTouch(){
		// A touch counts only in its Began phase, so one tap toggles the part once.
		for (int i=0; i < Input.touchCount; ++i){			
			if(Input.touches[i].phase != TouchPhase.Began) continue;
			// The else-if chain means one touch toggles at most one part; if labels overlap, the
			// label tested first wins.
			if(GForegrip.HitTest(Input.touches[i].position)){				
				Foregrip.enabled = !Foregrip.enabled;	
			}else if(GSilenciador.HitTest(Input.touches[i].position)){					
				Silenciador.enabled = !Silenciador.enabled;	
			}else if(GCartucho.HitTest(Input.touches[i].position)){					
				Cartucho.enabled = !Cartucho.enabled;	
			}else if(GMira.HitTest(Input.touches[i].position)){				
				Mira.enabled = !Mira.enabled;	
			}else if(GLanterna.HitTest(Input.touches[i].position)){
				Lanterna.enabled = !Lanterna.enabled;	
			}else if(StartButton.HitTest(Input.touches[i].position)){
				// Scene 1 is loaded only when the touch misses all five part labels.
				Application.LoadLevel (1);
			}
		}		
	}
}
