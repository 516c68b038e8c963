/*
 * Runs a horizontal carousel of DragObject pages with one page selected at a time. indexSelected
 * marks the page at centerSelected. Next, previous, the reward searches and goToIndex push the
 * pages they pass over out to leftHide or rightHide through moveObjectToPos. Each of these then
 * calls canShowButtons so the arrows match whether a neighbour exists. The button handlers and
 * goToNearestRewardable do nothing while the list is disabled or the current page is still
 * sliding. Enabling the list resets every page to rightHide and centres page 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class DragObjectsList : MonoBehaviour {

    /// <summary>
    /// Order matters: index 0 is the page shown after a reset, and resetList and the button
    /// handlers index into this array without checking for empty.
    /// </summary>
    public DragObject[] objects;
    public float coefDrag = 0.50f;
    public bool hasFade = true;
    /// <summary>
    /// Anchors whose anchoredPosition3D values are copied as targets; pages before the selected one
    /// go to leftHide and pages after it to rightHide.
    /// </summary>
    public RectTransform leftHide, rightHide, centerSelected;
    public Button nextButton, previousButton;
    public float percentageScreenDrag;
    /// <summary>
    /// Fraction of Screen.width the finger must travel before the page starts following it in
    /// touchEffect.
    /// </summary>
    public float percentageScreenEffect;
    public bool init;
    public bool loadOnDemand;

    private int indexSelected;
    private bool enableList;
    private int distanceDrag;
    private Vector2 touchBegan;
    private Vector2 touchEnded;
    /// <summary>
    /// -1 means no finger is being tracked; the first finger to touch down is kept until it lifts.
    /// </summary>
    private int fingerIDTouch = -1;

	// Use this for initialization
	void Start () {
        //lista nao esta habilitada nesse momento, apenas apos o menuSelection ser pressionado
        //a lista passa a ser habilitada.
        setEnableDragObjects(enableList, true);
        // With init set, resetList runs here and places all pages before the buttons are updated
        // below.
        if(init) setEnableList(true);
        for(int a = 0; a < objects.Length; a++) {
            objects[a].initialize(this);
        }

        canShowButtons();
	}
	
	// Update is called once per frame
	void Update () {

    }

    public void previousButtonClick() {
        // indexSelected > 0 is tested before the array access, so index 0 returns without touching
        // objects.
        if (enableList && indexSelected > 0 && !objects[indexSelected].isMoving()) {
            // The current page leaves to the right because the page before it comes in from the
            // left side.
            objects[indexSelected].moveObjectToPos(rightHide.anchoredPosition3D, false);
            if (hasFade) {
                objects[indexSelected].fadeOut();
            }
            indexSelected--;
            objects[indexSelected].moveObjectToPos(centerSelected.anchoredPosition3D, true);
            if (hasFade) {
                objects[indexSelected].fadeIn();
            }
            canShowButtons();
        }
    }

    public void nextButtonClick() {
        // Moving forward sends the current page out to the left while the next page slides in from
        // the right.
        if (enableList && !objects[indexSelected].isMoving() && indexSelected + 1 < objects.Length) {
            objects[indexSelected].moveObjectToPos(leftHide.anchoredPosition3D, false);
            if (hasFade) {
                objects[indexSelected].fadeOut();
            }
            indexSelected++;
            objects[indexSelected].moveObjectToPos(centerSelected.anchoredPosition3D, true);
            if (hasFade) {
                objects[indexSelected].fadeIn();
            }
            canShowButtons();
        }
    }

    /// <summary>
    /// Searches outward from the current page, checking the lower neighbour before the higher one
    /// at each distance, so ties go to the lower index. Example with six pages and indexSelected 3:
    /// indices 2, 4, 1, 5, 0 are checked in that order. The current page is not tested. If nothing
    /// matches, offset3 stays -1 and goToIndex ignores it.
    /// </summary>
    public void goToNearestRewardable() {
        if(enableList && !objects[indexSelected].isMoving()) {
            int refIndex = this.indexSelected;
            int offset1 = refIndex, offset2 = refIndex, offset3 = -1;

            // Length - 1 steps reach the farthest page in either direction from any starting
            // index.
            for(int a = 1; a < objects.Length; a++) {
                offset1--; offset2++;
                if(offset1 > -1) {
                    AchievementController control = objects[offset1].getController();
                    if(control.getRewardVisibility() && !control.isConcludedAchiev()) {
                        offset3 = offset1;
                        break;
                    }
                }
                if(offset2 < objects.Length) {
                    AchievementController control = objects[offset2].getController();
                    if(control.getRewardVisibility() && !control.isConcludedAchiev()) {
                        offset3 = offset2;
                        break;
                    }
                }
            }

            goToIndex(offset3);
        }
    }

	/// <summary>
	/// Picks the lowest index whose reward is visible and not yet concluded. Unlike the button
	/// handlers, it does not check enableList or whether a page is moving.
	/// </summary>
	public void selectFirstRewardable() {
		int finalIndex = -1;
		for(int a = 0; a < objects.Length; a++) {
			AchievementController control = objects[a].getController();
			if(control.getRewardVisibility() && !control.isConcludedAchiev()) {
				finalIndex = a;
				break;
			}
		}
		goToIndex(finalIndex);
	}

	/// <summary>
	/// Every page from the current one up to the target is sent off to the side it passes. For
	/// example, from 1 to 4, pages 1, 2 and 3 go to leftHide and 4 is centred. When nextSel equals
	/// indexSelected, the else loop runs zero times and the current page is just centred again.
	/// </summary>
	private void goToIndex(int nextSel) {
		if(nextSel > -1 && nextSel < objects.Length) {
			if(nextSel > indexSelected) {
				for(int a = indexSelected; a < nextSel; a++) {
					objects[a].moveObjectToPos(leftHide.anchoredPosition3D, false);
				}

				objects[nextSel].moveObjectToPos(centerSelected.anchoredPosition3D, true);
				indexSelected = nextSel;
			} else {
				for(int a = indexSelected; a > nextSel; a--) {
					objects[a].moveObjectToPos(rightHide.anchoredPosition3D, false);
				}

				objects[nextSel].moveObjectToPos(centerSelected.anchoredPosition3D, true);
				indexSelected = nextSel;
			}

			canShowButtons();
		}
	}

    public void mapButtonClick() {

    }

    /// <summary>
    /// Changes the flag only: pages are not moved and the buttons are not refreshed.
    /// </summary>
    public void setEnableListFlag(bool value) {
        this.enableList = value;
    }

    /// <summary>
    /// Enabling always returns to page 0. When forced is false, disabling reaches only pages whose
    /// visibled flag is already false; forced reaches every page.
    /// </summary>
    public void setEnableList(bool value, bool forced) {
        this.enableList = value;

        if (enableList) {
            resetList();
            canShowButtons();
        } else {
            setEnableDragObjects(value, forced);
        }
    }

    /// <summary>
    /// Same as the two-argument overload with forced set to false.
    /// </summary>
    public void setEnableList(bool value) {
        this.enableList = value;

        if (enableList) {
            resetList();
            canShowButtons();
        } else {
            setEnableDragObjects(value, false);
        }
    }

    //seta os objetos da lista para a posicao inicial e habilita o objeto 0
    private void resetList() {
        // Every page, page 0 included, is first parked hidden at rightHide; then page 0 is moved
        // to the centre and marked visible.
        for(int a = 0; a < objects.Length; a++) {
            objects[a].setPos(rightHide.anchoredPosition3D, false);
        }
        objects[0].setPos(centerSelected.anchoredPosition3D, true);
        objects[0].setAlphaToElements(true);

        indexSelected = 0;
    }

    private void setEnableDragObjects(bool enable, bool forced) {
        if(forced) {
            // Forced calls bypass the visibled check in DragObject.setEnable.
            foreach (DragObject dO in objects) dO.setEnableForced(enable);
        }
        else {
            foreach(DragObject dO in objects) dO.setEnable(enable);
        }
    }

    private void dragTouchFunction() {
        // Touches from other fingers are ignored while one is tracked. End of the tracked touch
        // decides the page change; movement only previews it.
        foreach (Touch touch in Input.touches) {
            //primeira vez que o dedo entra na tela
            if (touch.phase == TouchPhase.Began && fingerIDTouch == -1) {
                touchBegan = touch.position;
                fingerIDTouch = touch.fingerId;
            }
            //dedo que entrou na tela esta saindo.
            else if (touch.phase == TouchPhase.Ended && fingerIDTouch == touch.fingerId) {
                touchEnded = touch.position;
                fingerIDTouch = -1;
                dragTouchChangeList();
            }
            //dedo que entrou na tela esta se movendo.
            else if (touch.phase == TouchPhase.Moved && fingerIDTouch == touch.fingerId) {
                touchEffect(touch.position);
            }
        }
    }

    private void dragTouchChangeList() {
        float xF = this.touchBegan.x;
        float xT = this.touchEnded.x;

        // Compares the horizontal distance in screen pixels against distanceDrag; shorter swipes
        // put the current page back at the centre.
        if (UtilsClass.Abs(xF - xT) >= this.distanceDrag) {
            // A finger that ended left of where it began means a swipe to the left, which advances
            // to the next page.
            if (xF > xT) {
                //seta o proximo da lista e exibe
                nextButtonClick();
            }
            else {
                //seta o anterior da lista e exibe
                previousButtonClick();
            }
        }
        else {
            //seta o mesmo da lista e exibe novemente
            objects[this.indexSelected].moveObjectToPos(centerSelected.anchoredPosition3D, true);
        }
    }

    private void touchEffect(Vector2 posTouch) {
        float xF = this.touchBegan.x;
        float xT = posTouch.x;
        float diff1 = UtilsClass.Abs(xF - xT);
        // Example: Screen.width 1000, percentageScreenEffect 0.1, coefDrag 0.5, finger 300 px left
        // of its start gives 0.3, then (0.3 − 0.1) × 0.5 = 0.1, so the page sits 10% of the way
        // from the centre to leftHide.
        float percentageDiff1 = diff1 / Screen.width;
        if (percentageDiff1 >= percentageScreenEffect) {
            percentageDiff1 = (percentageDiff1 - percentageScreenEffect) * this.coefDrag;
            if (xF > xT) {
                //seta o next da lista para baixo
                objects[this.indexSelected].setPosPercentage(this.centerSelected.anchoredPosition3D, this.leftHide.anchoredPosition3D, percentageDiff1);
            }
            else {
                //seta o previous para a frente
                objects[this.indexSelected].setPosPercentage(this.centerSelected.anchoredPosition3D, this.rightHide.anchoredPosition3D, percentageDiff1);
            }
        }
    }

    /// <summary>
    /// Each arrow's image and its interactable state are switched together, so a hidden arrow
    /// cannot be clicked; both button fields must be assigned.
    /// </summary>
    public void canShowButtons() {
        if(indexSelected + 1 < objects.Length) {
            nextButton.image.enabled = true;
            nextButton.interactable = true;
        }
        else {
            nextButton.image.enabled = false;
            nextButton.interactable = false;
        }

        if(indexSelected > 0) {
            previousButton.image.enabled = true;
            previousButton.interactable = true;
        }
        else {
            previousButton.image.enabled = false;
            previousButton.interactable = false;
        }
    }

}
