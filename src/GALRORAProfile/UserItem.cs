/*
 * Holds an item entry in four public fields; setValues overwrites all four and returns the same
 * instance for chaining after new, and toString joins them into one line.
 */
using GALRORAProfile;

namespace GALRORAProfile
{
	public class UserItem
	{
		public string actionClass;
		public float duration;
		public int count;
		public bool enabled;
		
		public UserItem()
		{
		}
		
		public UserItem setValues(string actionClass, float duration, int count, bool enabled)
		{
			this.actionClass = actionClass;
			this.duration = duration;
			this.count = count;
			this.enabled = enabled;
			return this;
		}
		
		public string toString()
		{
			return "ActionClass=" + actionClass +
				   " - duration=" + duration +
				   " - count=" + count +
				   " - enabled=" + enabled;
		}
	}
}
