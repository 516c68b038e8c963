/*
 * Plays one zombie's sounds through the ApplyVolumeSound component on the controller's exitSound
 * object. One-shot calls play at once and cancel any loop, but the typed one-shot is skipped while
 * a priority sound is still playing. A loop started by playLoopAudio is driven by updateSystem,
 * which must be called every frame. Every loopTime seconds it plays a random clip of the current
 * type if nothing is playing. Clips and volumes come from the scene's ZombieSoundsManager via
 * SceneController.instance.
 */
using UnityEngine;
using System;

namespace ZombieSystems{
	public class ZombieSoundSystem{
		
		ApplyVolumeSound zombieAudio;

		bool hasLoop;
		bool hasPrioritySound;

		ZombieSoundsManager.ZOMBIE_SOUND_TYPE currentAudioType;

		/// <summary>
		/// Seconds accumulated since the last loop attempt; compared against loopTime, which
		/// defaults to 10.
		/// </summary>
		float countTime;
		float loopTime = 10;

		public ZombieSoundSystem(ZumbiController controller){
			zombieAudio = controller.exitSound.GetComponent<ApplyVolumeSound>();
		}

		public void updateSystem(){
		
			// The priority flag clears itself once the source stops playing, so it blocks typed
			// sounds only for the length of that clip.
			if(hasPrioritySound){
				hasPrioritySound = zombieAudio.getAudioSource().isPlaying;
			}
		
		
			if(hasLoop){
			
				countTime+=Time.deltaTime;
			
				// With loopTime 10, a clip is tried once more than 10 seconds have built up. If a
				// clip is still playing then, the counter resets anyway and the next try waits
				// another full interval.
				if(countTime > loopTime){
					if(!zombieAudio.getAudioSource().isPlaying){
						zombieAudio.setVolume(getVolumeByType(currentAudioType));
						zombieAudio.setAudioClip(getRandomAudioClipByType(currentAudioType));
						zombieAudio.playAudio();
					}
					countTime = 0;
				}
			}
		
		}
		
		public void playAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE type){


			// While a priority sound plays, the whole call is skipped, including cancelling the
			// loop.
			if(!hasPrioritySound){
				
				hasLoop = false;

				zombieAudio.setVolume(getVolumeByType(type));
				zombieAudio.setAudioClip(getRandomAudioClipByType(type));
				zombieAudio.playAudio();
				
			}

			
		}
		
		/// <summary>
		/// Ignores hasPrioritySound and keeps whatever volume was set last.
		/// </summary>
		public void playAudio(AudioClip clip){
			
			hasLoop = false;
			
			zombieAudio.setAudioClip(clip);
			zombieAudio.playAudio();
			
		}
		
		/// <summary>
		/// Passing priority true turns typed playAudio calls into no-ops until this clip finishes.
		/// </summary>
		public void playAudio(AudioClip clip,float volume,bool priority){
			hasPrioritySound = priority;
			hasLoop = false;
			
			zombieAudio.setVolume(volume);
			zombieAudio.setAudioClip(clip);
			zombieAudio.playAudio();
		}
		
		public void playLoopAudio(ZombieSoundsManager.ZOMBIE_SOUND_TYPE type){
			// Asking again for the type already looping does nothing, so calling this every frame
			// does not reset the timer. Setting countTime to loopTime makes the first clip play on
			// the next updateSystem, since any positive deltaTime pushes it past the limit.
			if(!hasLoop || type != currentAudioType){
				hasLoop = true;
				countTime = loopTime;

				currentAudioType = type;
			}
		
		}
		
		/// <summary>
		/// The next updateSystem compares against the new value, and time already accumulated is
		/// kept.
		/// </summary>
		public void setLoopTime(float time){
			loopTime =time;
		}
		
		AudioClip getRandomAudioClipByType(ZombieSoundsManager.ZOMBIE_SOUND_TYPE type){
		
			switch(type){
				case ZombieSoundsManager.ZOMBIE_SOUND_TYPE.ATTACK:
								
					// Both arguments are ints, so the integer Range is used and the max is
					// excluded: for 4 clips the index is 0 to 3, and RoundToInt leaves it
					// unchanged.
					var index = Mathf.RoundToInt( UnityEngine.Random.Range(0,SceneController.instance.getZombieSoundsManager().lengthAttackSounds()) ) ;					
					
					return SceneController.instance.getZombieSoundsManager().getAttackSound(index);
			
				case ZombieSoundsManager.ZOMBIE_SOUND_TYPE.DIE:
				
					index = Mathf.RoundToInt( UnityEngine.Random.Range(0,SceneController.instance.getZombieSoundsManager().lengthDieSounds()) ) ;
				
					return SceneController.instance.getZombieSoundsManager().getDieSound(index);
			
				case ZombieSoundsManager.ZOMBIE_SOUND_TYPE.HIT:
				
					index = Mathf.RoundToInt( UnityEngine.Random.Range(0,SceneController.instance.getZombieSoundsManager().lengthHitSounds()) ) ;
						
					return SceneController.instance.getZombieSoundsManager().getHitSound(index);
			
				case ZombieSoundsManager.ZOMBIE_SOUND_TYPE.LOOK_PLAYER:
				
					index=Mathf.RoundToInt( UnityEngine.Random.Range(0,SceneController.instance.getZombieSoundsManager().lengthLookPlayerSounds()) );
				
					return SceneController.instance.getZombieSoundsManager().getLookPlayerSound(index);
			
				case ZombieSoundsManager.ZOMBIE_SOUND_TYPE.STAY:
				
					index=Mathf.RoundToInt( UnityEngine.Random.Range(0,SceneController.instance.getZombieSoundsManager().lengthStaySounds()) );
				
					return SceneController.instance.getZombieSoundsManager().getStaySound(index);
			}
		
			// Reached only for a value outside the five enum cases.
			return null;
		}
		
		float getVolumeByType(ZombieSoundsManager.ZOMBIE_SOUND_TYPE type){
			
			switch(type){
				case ZombieSoundsManager.ZOMBIE_SOUND_TYPE.ATTACK:
					return SceneController.instance.getZombieSoundsManager().getVolumeAttackSound();
			
				case ZombieSoundsManager.ZOMBIE_SOUND_TYPE.DIE:				
					return SceneController.instance.getZombieSoundsManager().getVolumeDieSound();	
			
				case ZombieSoundsManager.ZOMBIE_SOUND_TYPE.HIT:
					return SceneController.instance.getZombieSoundsManager().getVolumeHitSound();	
			
				case ZombieSoundsManager.ZOMBIE_SOUND_TYPE.LOOK_PLAYER:
					return SceneController.instance.getZombieSoundsManager().getVolumelookPlayerSound();	
			
				case ZombieSoundsManager.ZOMBIE_SOUND_TYPE.STAY:
					return SceneController.instance.getZombieSoundsManager().getVolumeStaySound();		
			}
			
			// Reached only for a value outside the five enum cases, giving silent volume.
			return 0;
		}
	}
}
