/*
 * A TriggerEvents hook that can be created by name through TriggerManager.eventClass; it advances
 * the shared StepManager whenever a matching collider enters, and all its other hooks do nothing.
 */
using UnityEngine;

public class StepManagerNextStep : TriggerEvents
{
	#region TriggeEvents implementation
	public void onEnter (Collider hit)
	{
		StepManager.instance.nextStep ();
	}

	public void onExit (Collider hit)
	{
	}

	public void onStart ()
	{
	}

	public void onAwake ()
	{
	}

	public void onGuideCreate ()
	{
	}

	public void onGuideClose ()
	{
	}

	public void onGuideNext ()
	{
	}
	#endregion
}
