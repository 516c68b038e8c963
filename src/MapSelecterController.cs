/*
 * Refreshes the map menu by re-running setup on the DragMenuMissionScene of the same GameObject,
 * then refreshing each map item's counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapSelecterController : MonoBehaviour {
    public MapItemController[] items;


    // -------------- Start & Init

    private void Start()
    {

    }


    // -------------- Public functions

    public void refresh ()
    {
        this.gameObject.GetComponent<DragMenuMissionScene>().setup();
        foreach (MapItemController mapItem in items)
        {
            mapItem.refresh();
        }
    }
}
