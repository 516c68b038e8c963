/*
 * Callback that tells which dialog fired, which button was clicked and an integer operation
 * result.
 */
using UnityEngine;

public interface GameDialogListener {

	void onClick( GameDialog who, GameDialogButton clicked , int operationReturn );
}
