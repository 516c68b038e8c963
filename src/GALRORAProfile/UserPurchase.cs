/*
 * Public-field record of one purchase and how many units were consumed; toString joins the fields
 * but gives orderId no label.
 */
namespace GALRORAProfile
{
	public class UserPurchase
	{
		public string iditem;
		public string orderId;
		public UserPurchaseState state;
		public int countConsumed;
		
		public UserPurchase()
		{
		}
		
		public string toString()
		{
			return "iditem=" + iditem + " - " + orderId + " - state=" + state + " - countConsumed=" + countConsumed;
		}
	}
}
