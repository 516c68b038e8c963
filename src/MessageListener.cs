/*
 * Receives a MessageManager return type and a flag saying whether something changed.
 */
using UnityEngine;


public interface MessageListener  {

	void messageReturnType(MessageManager.MESSAGE_RETURN returnType, bool wasChanged);

}
