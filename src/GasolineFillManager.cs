/*
 * Fills a gasoline gauge while an object tagged Player stays inside this trigger, and calls
 * StepManager.instance.nextStep once enough has built up. Update hides the gauge UI while the
 * player is grabbed and shows it otherwise, and filling only counts while that UI is active, so a
 * grab pauses progress.
 */
using UnityEngine;

public class GasolineFillManager : MonoBehaviour
{
		public GameObject gasolineUI;
		public ProgressBar gasolineUIProgress;
		public float necessaryGasoline = 10f;
		public float gasolinePerSecond = 1f;

		private float actualGasoline;

		void Start()
		{
				gasolineUI.SetActive(true);
				gasolineUIProgress.setProgressValue(0f);
		}

		public void Update()
		{
				if (PushedButton.referenceButton.isGrabPlayer())
				{
						if (gasolineUI.activeSelf)
						{
								gasolineUI.SetActive(false);
						}
				}
				else if (!gasolineUI.activeSelf)
				{
						gasolineUI.SetActive(true);
				}
		}

		public void OnTriggerStay(Collider hit)
		{
				Debug.Log("colisao " + hit.tag);
				if (hit.tag == "Player" && gasolineUI.activeSelf)
				{
						// Example: at 1 per second with 10 needed, filling ends after a little
						// over ten seconds of contact.
						actualGasoline += gasolinePerSecond * Time.deltaTime;
						gasolineUIProgress.setProgressValue(actualGasoline / necessaryGasoline);
						if (actualGasoline > necessaryGasoline)
						{
								gasolineUI.SetActive(false);
								Destroy(gasolineUI);
								Destroy(gameObject);
								StepManager.instance.nextStep();
						}
				}
		}
}
