/*
 * A do-nothing zombie behavior: every IIABehaviorZombie override has an empty body, so update,
 * lifecycle, collision and trigger events are received and ignored.
 */
using UnityEngine;
using ZombieSystems;

public class NullableZombieListener:IIABehaviorZombie{

	public override void updateZombie (){
		
	}

	public override void startZombie(ZombieContext context){
		
	}

	public override void destroyZombie(){
		
	}

	public override void collisionEnter(Collision obj) {
		
	}

	public override void collisionExit(Collision obj) {
		
	}

	public override void triggerEnter(Collider obj) {
		
	}
	
	public override void triggerExit(Collider obj) {
		
	}

	public override void collisionStay(Collision obj, float callStepTime) {
		
	}

}
