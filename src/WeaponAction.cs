/// <summary>
/// Ten members, covering shooting, adding cartridges, pausing updates and naming animations.
/// </summary>
public interface WeaponAction {

	void shot(float power);
	void notShot();
	bool addCartridge(int valor);
	void pauseUpdate();
	void resumeUpdate();
	string getAnimation();
	string getAnimationPose();
	string getAnimationChangingWeapon();
	string getAnimationIdle();
	bool getShotState();
}
