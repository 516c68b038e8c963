/*
 * Internal enum with three dialog example kinds: SIMPLE, CONFIG and EXIT.
 */
using UnityEngine;

enum CallDialogExampleType {
	SIMPLE,CONFIG,EXIT
}
