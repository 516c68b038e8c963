/*
 * Shows the boss's life as a fraction of its life on the first frame where hasContext() was true,
 * e.g. 300 of 600 gives 0.5.
 */
using UnityEngine;

public class LifeBossUI : MonoBehaviour
{
		public ProgressBar bar;
		public ZumbiController boss;
		private float initialLife;
		private GameObject bossObject;
		private bool first = true;
		void Start()
		{
				bossObject = boss.gameObject;
		}
		void Update()
		{
				if (boss.hasContext())
				{
						if (first)
						{
								initialLife = boss.getLife();
								first = false;
						}
						bar.setProgressValue(boss.getLife() / initialLife);
				}
		}
}
