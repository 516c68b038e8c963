/*
 * Spawns the dynamite explosion prefab at the scene controller's stored parent position and
 * rotation, then always reports the item as applied.
 */
using UnityEngine;

public class ExplosionAction : ItemSceneBase {

	public override sbyte bind(SceneStats stats){
		GameObject.Instantiate(SpawnController.reference.explosionItemDynamite, 
		                       SceneController.instance.parentPosition,
		                       SceneController.instance.parentRotation);

		return ItemSceneBase.OK_APPLY;
	}

}
