/*
 * Two message priorities: NORMAL is 0 and the default, then HIGH.
 */
namespace PersistDataMessage {
	public enum MESSAGE_PRIORITY {
		NORMAL, HIGH
	}
}
