/*
 * Listener contract that can be notified either plainly or with a message string.
 */
using UnityEngine;



public interface BasicListener {

	void notify();

	void notify (string  message);
}
