/*
 * Reports each trigger entry to the mission six manager as a rummage point being reached. Every
 * other event handler is empty.
 */
using UnityEngine;

public class RummagePointEvents : TriggerEvents
{
	public void onEnter(Collider hit){
		((MissionSixManager)MissionSixManager.instance).rummagePointEnter ();
	}

	public void onExit(Collider hit){
	}

	public void onStart(){
	}

	public void onAwake (){
	}

	public void onGuideCreate (){
	}

	public void onGuideClose (){
	}

	public void onGuideNext (){
	}
}
