/*
 * Pages through a draggable mission menu and also moves the items on earlier pages sideways by
 * multiples of baseScreenWidth to hide them, show them or jump past them. Page turns go through
 * only while MissionSceneManager.canMakeAnyAction returns true. forceBeginPage moves the items at
 * once and starts a coroutine that finishes the move when actions are allowed, then calls
 * unlockAction. The class registers itself as its own listener, so its change method receives the
 * handler's notifications.
 */
using System.Collections;
using UnityEngine;

public class DragMenuMissionScene : DragRectHandler, IDragRectListener {

    private int forcePageNumber = -1;

    // -------------- Start

    protected override void Start()
    {
        // Registers this instance as the listener whose change method receives the handler's
        // notifications.
        base.addListener(this);
    }


	// -------------- Public functions

	public override void nextPage()
    {
        // The page turns only when the manager allows an action; otherwise the call is dropped,
        // not queued.
        if (MissionSceneManager.instance.canMakeAnyAction())
        {
            base.nextPage();
        }
    }

    public override void previousPage()
    {
        if (MissionSceneManager.instance.canMakeAnyAction())
        {
            base.previousPage();
        }
    }

    public void hideLeftPages()
    {
        // Moves every item on the pages before the current one right by two screen widths; e.g.
        // actualPage 2 with itemsPerPage 3 moves items 0 to 5. showLeftPages reverses this only if
        // actualPage has not changed in between, since both loops take their bound from it.
        for (int i = 0; i < actualPage * itemsPerPage; ++i)
        {
            draggableItems[i].anchoredPosition3D = new Vector3(draggableItems[i].anchoredPosition3D.x + baseScreenWidth * 2.0f, draggableItems[i].anchoredPosition3D.y, draggableItems[i].anchoredPosition3D.z);
        }
    }

    /// <summary>
    /// Moves items on pages before the current one two screen widths back, undoing hideLeftPages.
    /// </summary>
    public void showLeftPages()
    {
        for (int i = 0; i < itemsPerPage * actualPage; ++i)
        {
            draggableItems[i].anchoredPosition3D = new Vector3(draggableItems[i].anchoredPosition3D.x - baseScreenWidth * 2.0f, draggableItems[i].anchoredPosition3D.y, draggableItems[i].anchoredPosition3D.z);
        }
    }

    public void forceBeginPage(int page)
    {
        forcePageNumber = page;
        actualPage = page;
        // Moves the first page × 3 items left by two screen widths now; forcePage later moves them
        // right by one, so the net shift is one width left. For page 2, items 0 to 5 go from x to
        // x − 2W and then to x − W. The bound counts three items per page whatever itemsPerPage
        // is.
        for (int i = 0; i < forcePageNumber * 3; ++i)
        {
            draggableItems[i].anchoredPosition3D = new Vector3(draggableItems[i].anchoredPosition3D.x - baseScreenWidth * 2, draggableItems[i].anchoredPosition3D.y, draggableItems[i].anchoredPosition3D.z);
        }
        StartCoroutine(forcePage());
    }


	// -------------- Private functions

	private IEnumerator forcePage()
    {
        // Polls once per frame until the manager allows an action, then applies the second half of
        // the shift and calls unlockAction right after the successful canMakeAnyAction.
        while (true)
        {
            if (MissionSceneManager.instance.canMakeAnyAction())
            {
                for (int i = 0; i < forcePageNumber * 3; ++i)
                {
                    draggableItems[i].anchoredPosition3D = new Vector3(draggableItems[i].anchoredPosition3D.x + baseScreenWidth, draggableItems[i].anchoredPosition3D.y, draggableItems[i].anchoredPosition3D.z);
                }
                MissionSceneManager.instance.unlockAction();
                break;
            }
            yield return null;
        }
    }

    public void change(bool sleeping, int pageNumber, int oldPageNumber)
    {
        // The page numbers are not used; only the sleeping flag decides which manager call is
        // made.
        if (sleeping)
        {
            MissionSceneManager.instance.unlockAction();
        }
        else
        {
            MissionSceneManager.instance.canMakeAnyAction();
        }
    }

}
