/*
 * Reports a drag page change with the new and old page numbers and a sleeping flag.
 */
using UnityEngine;

public interface IDragRectListener {

	void change (bool sleeping, int pageNumber, int oldPageNumber);
}
