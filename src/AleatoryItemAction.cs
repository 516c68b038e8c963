/*
 * Spawns the surprise particle prefab half a unit behind the player whenever the item binds, and
 * always reports the item as applied.
 */
using UnityEngine;

public class AleatoryItemAction : ItemSceneBase{

	public override sbyte bind(SceneStats stats){
		float offset = 0.5f;
		// Scaling the forward vector by -1 and then by the 0.5 offset points it backwards, so the
		// effect appears behind the direction the player faces.
		Vector3 position = PlayerPrincipalReference.PlayerTransformReference.position + PlayerPrincipalReference.PlayerTransformReference.forward * -1.0f * offset;

		GameObject.Instantiate (StatsBarHandler.instance.particleSurprise, position, Quaternion.identity);

		return ItemSceneBase.OK_APPLY;
	}

}
