/*
 * Pages a row of UI items horizontally: items are grouped itemsPerPage at a time, the first page
 * sits at its authored positions and every other page is kept one baseScreenWidth to its left or
 * right. setup records the first page's x values in basePos, which every later move is computed
 * from, and sets which buttons show. nextPage or previousPage changes actualPage and wakes the
 * handler; Update then slides the old and new pages over timeToDrag seconds, snaps them to their
 * final places and goes back to sleep. Registered listeners are told once when a change starts and
 * once when it ends.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Gerenciador da lógica de arrasto entre páginas de itens.
/// 
/// Cada página é deslocada horizontalmente por baseScreenWidth com uma animação de rolagem de duração timeToDrag.
/// Os botões de próxima e anterior controlam a página e são exibidos conforme a página atual.
/// </summary>
public class DragRectHandler : MonoBehaviour {

    /// <summary>
    /// Items in page order; item i belongs to page i / itemsPerPage and lines up with first-page
    /// item i % itemsPerPage.
    /// </summary>
    public RectTransform[] draggableItems;

    public Button nextButton;

    public Button previousButton;

    public int itemsPerPage = 3;
    public float baseScreenWidth = 1600.0f;
    
    // variaveis da simulação da animação de troca.
    protected float[] basePos;
    /// <summary>
    /// Seconds a page change takes; t grows by deltaTime / timeToDrag each frame, so 2.0 gives a
    /// two-second slide.
    /// </summary>
    public float timeToDrag = 2.0f;
    protected float t = 0.0f;
    /// <summary>
    /// Index of the page shown, from 0 to countPage.
    /// </summary>
    protected int actualPage = 0;
    /// <summary>
    /// Index of the last page, not the number of pages: setup stores ceil(items / itemsPerPage) -
    /// 1.
    /// </summary>
    protected int countPage;
    /// <summary>
    /// Direction of the running slide: true when going back, so the page being left is actualPage +
    /// 1, otherwise actualPage - 1.
    /// </summary>
    protected bool previousOper;
    protected int countSlots;
    /// <summary>
    /// True when no slide is running; page changes are refused while it is false.
    /// </summary>
    protected bool sleeping = true;
    protected List<IDragRectListener> listeners = new List<IDragRectListener>();

    protected virtual void Start() {
        setup();
    }

    public void setup() {
        actualPage = 0;
        countSlots = draggableItems.Length;

        // Rounds the page count up: 7 items at 3 per page give 2.33, truncated to 2, plus 1 for
        // the remainder makes 3 pages, and the decrement below turns that into the last index, 2.
        float count = ((float)countSlots / (float)itemsPerPage);
        float truncCount = ((int)count);

        countPage = (count - truncCount > 0) ? ((int)truncCount) + 1 : ((int)truncCount);

        countPage--;

        // The empty-array check runs after the counts are computed but before any item is
        // positioned or basePos is built.
        if (countSlots < 1) {
            throw new InvalidOperationException("Draggable items count(" + draggableItems.Length + ") must be " +
                "greater or equal than 1");
        }

        loadItems();

        updateButtons();
    }

    /// <summary>
    /// Same as setup() but starts on beginPage; the caller must pass a page from 0 to the last
    /// index, as nothing here checks it.
    /// </summary>
    public void setup(int beginPage) {
        actualPage = beginPage;
        countSlots = draggableItems.Length;

        float count = ((float)countSlots / (float)itemsPerPage);
        float truncCount = ((int)count);

        countPage = (count - truncCount > 0) ? ((int)truncCount) + 1 : ((int)truncCount);

        countPage--;

        if (countSlots < 1) {
            throw new InvalidOperationException("Draggable items count(" + draggableItems.Length + ") must be " +
                "greater or equal than 1");
        }

        loadItems(beginPage);

        updateButtons();
    }

	void Update () {
        if (!sleeping) {
            // t can pass 1 on the last frame; the else branch then snaps to exact end positions
            // instead of lerping past them.
            t += ((1.0f / timeToDrag) * Time.deltaTime);

            if (t < 1) {

                // Going back, the old page leaves to the right and the new one enters from the
                // left; going forward the directions are mirrored.
                if (previousOper) {
                    lerpPage(0.0f, baseScreenWidth, t, actualPage + 1);
                    lerpPage(-1 * baseScreenWidth, 0.0f, t, actualPage);
                }
                else {
                    lerpPage(0.0f, -1 * baseScreenWidth, t, actualPage - 1);
                    lerpPage(baseScreenWidth, 0.0f, t, actualPage);
                }
            }
            else {

                if (previousOper) {
                    setPagePos(baseScreenWidth, actualPage + 1);
                    setPagePos(0.0f, actualPage);

                    setEnablePage(false, actualPage + 1);
                }
                else {
                    setPagePos(-1 * baseScreenWidth, actualPage - 1);
                    setPagePos(0.0f, actualPage);

                    setEnablePage(false, actualPage - 1);
                }

                sleeping = true;

                // Listeners get the end of the slide with sleeping true and -1 as the old page.
                warnListeners(-1);

                // reset temp
                t = 0.0f;
            }
        }
	}

    /// <summary>
    /// Puts each item past the first page one baseScreenWidth to the right of its first-page
    /// counterpart, then stores the first page's x values. With 3 per page, item 4 takes item 1's y
    /// and z and its x plus the width. basePos has itemsPerPage entries, but only as many as there
    /// are items get filled.
    /// </summary>
    protected void loadItems() {
        // calibrando posição inicial dos objetos e os aguardando a sua posição do post-drag.
        int modIndex;
        for (int i = itemsPerPage; i < countSlots; i++) {
            modIndex = i % itemsPerPage;

            draggableItems[i].anchoredPosition3D = new Vector3(draggableItems[modIndex].anchoredPosition3D.x + baseScreenWidth,
                draggableItems[modIndex].anchoredPosition3D.y, draggableItems[modIndex].anchoredPosition3D.z);
        }

        // fixando posição base X
        basePos = new float[itemsPerPage];
        for (int i = (itemsPerPage < countSlots) ? itemsPerPage : countSlots, j = 0; j < i; j++) {
            basePos[j] = draggableItems[j].anchoredPosition3D.x;
        }
    }

    /// <summary>
    /// Lays items out as loadItems() does, then places the given page at the base positions and
    /// moves every earlier item one width to the left, leaving later pages on the right.
    /// </summary>
    protected void loadItems(int page) {
        // calibrando posição inicial dos objetos e os aguardando a sua posição do post-drag.
        int modIndex;
        for (int i = itemsPerPage; i < countSlots; i++) {
            modIndex = i % itemsPerPage;

            draggableItems[i].anchoredPosition3D = new Vector3(draggableItems[modIndex].anchoredPosition3D.x + baseScreenWidth,
                draggableItems[modIndex].anchoredPosition3D.y, draggableItems[modIndex].anchoredPosition3D.z);
        }

        // fixando posição base X
        basePos = new float[itemsPerPage];
        for (int i = (itemsPerPage < countSlots) ? itemsPerPage : countSlots, j = 0; j < i; j++) {
            basePos[j] = draggableItems[j].anchoredPosition3D.x;
        }

        // movendo para a página alvo
        for (int i = page * itemsPerPage; i < (page * itemsPerPage + itemsPerPage) && i < countSlots; i++) {
            modIndex = i % itemsPerPage;

            // The first page is copied before the loop below moves it left, so the target page
            // takes the base x, y and z; for page 0 each item is copied onto itself.
            draggableItems[i].anchoredPosition3D = new Vector3(draggableItems[modIndex].anchoredPosition3D.x,
                draggableItems[modIndex].anchoredPosition3D.y, draggableItems[modIndex].anchoredPosition3D.z);
        }

        // movendo para o lado
        for (int i = 0; i < page * itemsPerPage; i++) {
            modIndex = i % itemsPerPage;

            // The x comes from basePos rather than from the first-page item, which may already
            // have been moved.
            draggableItems[i].anchoredPosition3D = new Vector3(basePos[modIndex] - baseScreenWidth, 
                draggableItems[i].anchoredPosition3D.y, draggableItems[i].anchoredPosition3D.z);
        }
    }

    /// <summary>
    /// Previous shows only above page 0 and next only below the last page index; with a single page
    /// both are hidden.
    /// </summary>
    protected void updateButtons() {
        if (actualPage > 0) {
            previousButton.gameObject.SetActive(true);
        }
        else {
            previousButton.gameObject.SetActive(false);
        }

        if (actualPage < countPage) {
            nextButton.gameObject.SetActive(true);
        }
        else {
            nextButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Accepted only while no slide runs, which keeps actualPage + 1 a valid old page for Update;
    /// listeners get sleeping false and the page being left.
    /// </summary>
    public virtual void previousPage() {
        if (actualPage > 0 && sleeping) {
            actualPage--;

            setEnablePage(true, actualPage);

            previousOper = true;
            sleeping = false;

            updateButtons();

            warnListeners(actualPage + 1);
        }
    }

    /// <summary>
    /// Mirror of previousPage: accepted only while sleeping and below the last page, it starts a
    /// forward slide and reports the page being left.
    /// </summary>
    public virtual void nextPage() {
        // nova página
        if (actualPage < countPage && sleeping) {
            actualPage++;

            setEnablePage(true, actualPage);

            previousOper = false;
            sleeping = false;

            updateButtons();

            warnListeners(actualPage - 1);
        }
    }

    protected void setEnablePage(bool enable, int pageNumber) {
        int startIterator = pageNumber * itemsPerPage;

        for (int i = startIterator; i < (startIterator + getOffset(startIterator)); i++) {
        }
    }

    /// <summary>
    /// Moves each item of the page to the point t of the way from basePos + fromAditional to
    /// basePos + toAditional; only x changes.
    /// </summary>
    protected void lerpPage(float fromAditional, float toAditional, float t, int pageNumber) {
        int startIterator = pageNumber * itemsPerPage;

        float from, to, X;
        for (int i = startIterator; i < (startIterator + getOffset(startIterator)); i++) {
            X = basePos[i % itemsPerPage];

            from = X + fromAditional;
            to = X + toAditional;

            draggableItems[i].anchoredPosition3D = new Vector3(Mathf.Lerp(from, to, t),
                draggableItems[i].anchoredPosition3D.y, draggableItems[i].anchoredPosition3D.z);
        }
    }

    /// <summary>
    /// Snaps each item of the page to its base x plus xAditional, keeping y and z.
    /// </summary>
    protected void setPagePos(float xAditional, int pageNumber) {
        int startIterator = pageNumber * itemsPerPage;

        float toX;
        for (int i = startIterator; i < (startIterator + getOffset(startIterator)); i++) {
            toX = basePos[i % itemsPerPage] + xAditional;

            draggableItems[i].anchoredPosition3D = new Vector3(toX,
                draggableItems[i].anchoredPosition3D.y, draggableItems[i].anchoredPosition3D.z);
        }
    }

    /// <summary>
    /// Number of items on a page starting at initialIndex: the smaller of itemsPerPage and the
    /// items left. With 7 items at 3 per page, index 6 gives 1.
    /// </summary>
    protected int getOffset(int initialIndex) {
        int offset = countSlots - initialIndex;

        return ((itemsPerPage < offset) ? itemsPerPage : offset);
    }

    public bool isSleeping() {
        return sleeping;
    }

    /// <summary>
    /// Passes the current sleeping flag and page, with the given old page, to each listener in the
    /// order they were added.
    /// </summary>
    protected void warnListeners(int oldPage) {
        foreach (IDragRectListener i in listeners) {
            i.change(sleeping, actualPage, oldPage);
        }
    }

    public void addListener(IDragRectListener listener) {
        listeners.Add(listener);
    }
}
