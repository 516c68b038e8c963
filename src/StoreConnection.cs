/*
 * Three store connection states, including a not-yet-verified state.
 */
using UnityEngine;



public enum StoreConnection  {
	NOT_VERIFIED_YET,NO_CONNECTION,HAS_CONNECTION
}
