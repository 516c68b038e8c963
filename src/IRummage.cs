/*
 * Operations addressed by byte index: roll back a search, get a transform, mark a house searched.
 */
using UnityEngine;

public interface IRummage  {

	void rollBackSearch ( byte index );

	Transform getTransformObj ( byte index );

	void searchedHouse ( byte index );
}
