/*
 * Runs runTimerAction, which subclasses override, each time more than clock seconds of running
 * time have passed: a coroutine checks isRunning every frame and adds frame time only while it is
 * true. startImediatly resets the count and runs the action once straight away.
 */
using UnityEngine;

public class TimerBase : MonoBehaviour {
	public bool isRunning;
	public float clock = 1;
	private float currClock;
	protected virtual  void Start () {
		StartCoroutine(clockTimer());
	}

	void Update(){

	}
	System.Collections.IEnumerator clockTimer(){
		while(true){
			while(isRunning){
				if(currClock > clock){
					runTimerAction();
					currClock = 0;
				}else{
					currClock += Time.deltaTime;
					yield return null;
				}
			}
			yield return null;
		}
	}
	protected virtual void runTimerAction(){

	}
	public void startImediatly(){
		Debug.Log("TIMER BASE STARTIMEDIATLY");
		currClock = 0;
		startTimer();
		runTimerAction();
	}
	public void startTimer(){
		isRunning = true;
	}
	public void stopTimer(){
		isRunning = false;
	}
}
