/*
 * Turns the GameObjects of all child ellipsoid emitters on or off to match whether a mesh is
 * visible to any camera. Only the first emitter's state is compared, so a change is made only when
 * that emitter differs from the mesh's visibility.
 */
using UnityEngine;

public class VisibleParticleSystem : MonoBehaviour
{

public Renderer visibledMesh;

private EllipsoidParticleEmitter[] particleObjects;

void Start ()
{
	particleObjects = GetComponentsInChildren<EllipsoidParticleEmitter>();
}

void Update ()
{
	if(visibledMesh.isVisible==false)
	{
		if(visibledMesh.isVisible!=particleObjects[0].gameObject.activeSelf) {
			setActivatedParticles(false);
		}
	}
	else if(visibledMesh.isVisible!=particleObjects[0].gameObject.activeSelf)
	{
		setActivatedParticles(true);
	}
}

private void setActivatedParticles(bool enable) {
	for(int i=0; i<particleObjects.Length; i++) {
		particleObjects[i].gameObject.SetActive(enable);
	}
}
}
