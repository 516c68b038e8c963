/*
 * Two purchase states, PURCHASED at 0 and CONSUMED at 1, in that order.
 */
namespace GALRORAProfile
{
	public enum UserPurchaseState
	{
		PURCHASED, CONSUMED
	}
}
