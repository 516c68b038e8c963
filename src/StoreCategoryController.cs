/*
 * Shows a row of store items where one sits at the center position as the selected item and the
 * rest wait at the left or right position. nextObject and previousObject slide the current item
 * out and its neighbour in, using timed moves, and move selectedIndex by one. initialize and
 * selectEquipedObject instead set the starting layout with instant moves. The left, center and
 * right button actions go to the selected item's manager. howRight and howLeft report how many
 * items lie on each side, and StoreSystemController uses them to show or hide its arrow buttons.
 */
using UnityEngine;

public class StoreCategoryController : MonoBehaviour {

	public StoreObjectController[] storeObjects;
	public Transform leftPos;
	public Transform centerPos;
	public Transform rightPos;
    public bool selectEquipped = false;

	/// <summary>
	/// Index into storeObjects of the centered item. nextObject and previousObject change it only
	/// after their howRight/howLeft guards, so they keep it inside 0..Length-1.
	/// </summary>
	protected int selectedIndex = 0;

	/// <summary>
	/// Passed to the timed moveTo. The item's progress grows by velocity * deltaTime each frame, so
	/// 2 gives a slide of about half a second.
	/// </summary>
	public float velocity = 2;

	void Start () 
	{
	}//fim Start

	public virtual void nextObject()
	{
		// Moves on only if an item exists to the right. With 4 items and selectedIndex 3, howRight
		// is 0 and nothing happens.
		if (howRight () > 0) {
			// The outgoing item exits to the left because the incoming one comes from the right,
			// which keeps the row in order.
			storeObjects[selectedIndex].moveTo(leftPos.position,velocity);
			storeObjects[selectedIndex].deselect();
			selectedIndex++;
			storeObjects[selectedIndex].moveTo(centerPos.position,velocity);
			storeObjects[selectedIndex].select();
		}
	}//fim nextObject
	
	public virtual void previousObject()
	{
		if (howLeft () > 0) {
			// Mirror of nextObject: the current item exits to the right and the previous one
			// slides in from the left.
			storeObjects[selectedIndex].moveTo(rightPos.position,velocity);
			storeObjects[selectedIndex].deselect();
			selectedIndex--;
			storeObjects[selectedIndex].moveTo(centerPos.position,velocity);
			storeObjects[selectedIndex].select();
		}
	}//fim previousObject

	public virtual void leftButtonAction()
	{
		storeObjects [selectedIndex].getManager ().leftButtonAction ();
	}

	public virtual void centerButtonAction()
	{
		storeObjects [selectedIndex].getManager ().centerButtonAction ();
	}

	public virtual void rightButtonAction()
	{
		storeObjects [selectedIndex].getManager ().rightButtonAction ();
	}

	public void resetRotationObjects()
	{
		foreach(StoreObjectController st in storeObjects)
		{
			st.resetRotation();
		}
	}

	public virtual void setEnable(bool enable)
	{
		foreach (StoreObjectController objs in storeObjects) {
			objs.setEnable(enable);
		}
	}

	public virtual int howRight()
	{
		// Example: with 5 items and selectedIndex 1, the result is (5-1)-1 = 3 items still to the
		// right.
		return (storeObjects.Length-1)-selectedIndex;
	}

	public virtual int howLeft()
	{
		return selectedIndex;
	}

	public virtual StoreObjectManager getActualManagerWithoutRules()
	{
		return storeObjects[selectedIndex].getManager();
	}

	public virtual StoreObjectManager getActualManager()
	{
        // Unlike getActualManagerWithoutRules, this calls initialize on the selected manager first
        // when its format has a billing id that is not null, empty or whitespace.
        if (storeObjects[selectedIndex].getManager().getFormat().getBillingId() != null && storeObjects[selectedIndex].getManager().getFormat().getBillingId().Trim().Length > 0)
        {
            storeObjects[selectedIndex].getManager().initialize();
        }
		return storeObjects[selectedIndex].getManager();
	}

	public virtual void initialize()
	{
		// These are instant moves, which StoreObjectController ignores while an item is mid-slide.
		// Index 0 goes to the center and the others stack at the right, so the array needs at
		// least one element.
		storeObjects[0].moveTo(centerPos.position);
		storeObjects[0].select();
		for (int i=1;i<storeObjects.Length;i++) 
		{
			storeObjects[i].moveTo(rightPos.position);
			storeObjects[i].deselect();
		}
		selectedIndex = 0;
	}//fim initialize

    public virtual bool selectEquipedObject()
    {
        bool achou = false;
        // When selectEquipped is off this returns false, and
        // StoreSystemController.setCategoryController can then fall back to initialize.
        if (this.selectEquipped)
        {
            int index = -1;
            for (int i = 0; i < storeObjects.Length; i++)
            {
                // The first equipped item in array order wins. Entries whose manager is null are
                // skipped.
                if (storeObjects[i].getManager() != null && storeObjects[i].getManager().isEquipped())
                {
                    index = i;
                    achou = true;
                    break;
                }//fim if
            }//fim for

            if (achou)
            {
                storeObjects[index].moveTo(centerPos.position);
                storeObjects[index].select();
                selectedIndex = index;
                for (int i = 0; i < storeObjects.Length; i++)
                {
                    if (i != index)
                    {
                        // Items before the equipped one go left and items after it go right. This
                        // matches the layout that next/previous slides produce.
                        if (i > index)
                            storeObjects[i].moveTo(rightPos.position);
                        else
                            storeObjects[i].moveTo(leftPos.position);

                        storeObjects[i].deselect();
                    }//fim if
                }//fim for
            }//fim if
        }//fim if
        return achou;
    }//fim selectEquip
}//fim StoreCategoryController
