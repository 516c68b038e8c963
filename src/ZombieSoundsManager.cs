/*
 * A MonoBehaviour holding five sound pools, each an AudioClip array with its own volume, one per
 * ZOMBIE_SOUND_TYPE value. Each pool has a getter by index, a length getter and a volume getter.
 * ZombieSoundSystem reads them through SceneController to pick random clips and volumes.
 */
using UnityEngine;
using ZombieSystems;

public class ZombieSoundsManager : MonoBehaviour {
		
	public enum ZOMBIE_SOUND_TYPE{
			
		ATTACK,
		DIE,
		HIT,
		STAY,
		LOOK_PLAYER			
		}

	public AudioClip[] zombieAttackSounds;
	public AudioClip[] zombieDieSounds;	
	public AudioClip[] zombieHitSounds;
	public AudioClip[] zombieStaySounds;
	public AudioClip[] zombieLookPlayerSounds;
	
	/// <summary>
	/// Volumes default to 1 and are handed unchanged to ApplyVolumeSound.setVolume by
	/// ZombieSoundSystem.
	/// </summary>
	public float volumeAttackSound =1;
	public float volumeDieSound = 1;
	public float volumeHitSound = 1;
	public float volumeStaySound = 1;
	public float volumeLookPlayerSound = 1;
	
	/// <summary>
	/// An index at or past the end falls back to the first clip, so index 3 on a 3-clip array
	/// returns element 0. A negative index is not redirected, and on an empty array the fallback
	/// index 0 is also out of range.
	/// </summary>
	public AudioClip getAttackSound(int index){
		if(index < lengthAttackSounds()){
			return zombieAttackSounds[index];
		}
		else{
			return zombieAttackSounds[0];
		}
	}
	
	public int lengthAttackSounds(){
		return zombieAttackSounds.Length;
	}
	
	public float getVolumeAttackSound(){
		return volumeAttackSound;
	}
	/// <summary>
	/// Same end-of-array fallback to element 0 as getAttackSound.
	/// </summary>
	public AudioClip getDieSound(int index){
		if(index < lengthDieSounds()){
			return zombieDieSounds[index];
		}
		else{
			return zombieDieSounds[0];
		}		
	}
	
	public int lengthDieSounds(){
		return zombieDieSounds.Length;
	}
	
	public float getVolumeDieSound(){
		return volumeDieSound;
	}
	
	/// <summary>
	/// Same end-of-array fallback to element 0 as getAttackSound.
	/// </summary>
	public AudioClip getHitSound(int index){
		if(index < lengthHitSounds()){
			return zombieHitSounds[index];
		}
		else{
			return zombieHitSounds[0];
		}	
	}
	
	public int lengthHitSounds(){
		return zombieHitSounds.Length;
	}
	
	public float getVolumeHitSound(){
		return volumeHitSound;
	}
	
	/// <summary>
	/// Same end-of-array fallback to element 0 as getAttackSound.
	/// </summary>
	public AudioClip getStaySound(int index){
		if(index < lengthStaySounds()){
			return zombieStaySounds[index];
		}
		else{
			return zombieStaySounds[0];
		}
	}
	
	public int lengthStaySounds(){
		return zombieStaySounds.Length;
	}
	
	public float getVolumeStaySound(){
		return volumeStaySound;
	}
	
	/// <summary>
	/// Same end-of-array fallback to element 0 as getAttackSound.
	/// </summary>
	public AudioClip getLookPlayerSound(int index){
		if(index < lengthLookPlayerSounds()){
			return zombieLookPlayerSounds[index];
		}
		else{
			return zombieLookPlayerSounds[0];
		}	
	}
	
	public int lengthLookPlayerSounds(){
		return zombieLookPlayerSounds.Length;
	}
	
	/// <summary>
	/// The lowercase "l" in this name is what callers must use.
	/// </summary>
	public float getVolumelookPlayerSound(){
		return volumeLookPlayerSound;
	}
}
