/*
 * Holds the persisted rate-prompt state: the earliest time to show the prompt and whether it may
 * be shown at all. It is read and written under the Profile category's RATE key.
 */
using UnityEngine;

namespace PersistRate
{
	public class RateData : SerializeMetadata
	{
		public float timeShow;
        public bool canShow;
        
        /// <summary>
        /// A default record never shows the prompt.
        /// </summary>
        public RateData()
        {
            this.timeShow = 0;
            this.canShow = false;
        }

        public RateData(float time, bool show)
		{

            this.timeShow = time;
            this.canShow = show;
		}

        public static RateData recovery()
        {
            return SGBD.readObject<RateData>(CATEGORY_KEYS.Profile, DataBaseKeys.RATE);
        }

        /// <summary>
        /// Writes the record, then triggers SGBD's save, so the change is stored at once.
        /// </summary>
        public void saveData()
        {
           SGBD.writeObject(this, CATEGORY_KEYS.Profile, DataBaseKeys.RATE, false);
           SGBD.saveDataIncludeGoogleNoMaintenceLast();
        }

        /// <summary>
        /// Rebases on the current timestamp, not on the old timeShow. For example, timeStamp 500000
        /// with timeInc 3600 gives 500 + 3600 = 4100.
        /// </summary>
        public void incTime(float timeInc)
        {
            this.timeShow = SGBD.getMetadata().timeStamp / 1000f;
            this.timeShow += timeInc;
        }

        public float getTime()
        {
            return timeShow;
        }

        public void setCanShow(bool value)
        {
            canShow = value;
        }

        public bool getCanShow()
        {
            return canShow;
        }
	}
}
