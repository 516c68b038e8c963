/*
 * Receives the LoadingCancelDialog on which a cancel happened.
 */
using UnityEngine;

public interface LoadingCancelDialogListener  {

	void onCancel ( LoadingCancelDialog dialog );
}
