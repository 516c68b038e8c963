/*
 * Shows one message as a row in MessageListManager's list and passes on the row's actions.
 * setNodeMessage binds the row to a data node and an owner, and updateUI styles the row for read
 * or unread state and for priority, and unticks its box. Clicking the row opens a MessageManager
 * with this row as its listener, but only when the owner's slider reports no drag.
 * messageReturnType then removes the message through the owner, or redraws the row and saves if
 * the flag changed. canUpdate connects setSelected and changeStateToggle so that a row restores
 * its normal look when it is unticked.
 */
using UnityEngine;
using UnityEngine.UI;
using PersistDataMessage;
using System.Collections.Generic;

public class PreviewMessageManager : MonoBehaviour, MessageListener {

	public Text titleText;
	public Text descriptionText;
	public Text dateText;
	public Shadow titleShadow;
	public Shadow descriptionShadow;
	public Outline titleOutLine;
	public Outline descriptionOutLine;
	public Toggle selectBox;
	public Image backgroundPreviewMessage;
	public Color normalColorPriority;
	public Color highColorPriority;
	public Color readColor;
	public Color selectedColor;
	public Color textColorRead;
	public Color textColorNoRead;
	public GameObject messageDialog;
	public GameObject alertImage;
	public Image stateImage;
	public Sprite openLetterSprite;
	public Sprite closeLetterSprite;

	private LinkedListNode<MessageData> myNode;
	private MessageListManager owner;
	private bool canUpdate = false;
	
	void Start () {
	
	}
	
	void Update () {
	}

	public void setNodeMessage (LinkedListNode<MessageData> node, MessageListManager owner) {
		this.myNode = node;
		this.owner = owner;
		this.updateUI ();
	}

	private void updateUI () {
		this.titleText.text = this.myNode.Value.getTitle();
		this.descriptionText.text = this.myNode.Value.getText();
		this.dateText.text = this.myNode.Value.getDate ();

		//alterando as caracteristicas da mensagem (lida ou nao lida)
		if (!myNode.Value.wasReadMessage()) {
			this.titleText.fontStyle = FontStyle.BoldAndItalic;
			this.descriptionText.fontStyle = FontStyle.Bold;
			this.dateText.fontStyle = FontStyle.Bold;
			this.titleText.color = textColorNoRead;
			this.descriptionText.color = textColorNoRead;
			titleShadow.enabled = true;
			descriptionShadow.enabled = true;
			titleOutLine.enabled = true;
			descriptionOutLine.enabled = true;
			this.stateImage.sprite = closeLetterSprite;
			// High priority means any value other than NORMAL. Only unread rows show it, with
			// their own colour and the alert image.
			if (myNode.Value.getPriority() == MESSAGE_PRIORITY.NORMAL) {
				this.backgroundPreviewMessage.color = normalColorPriority;
				this.alertImage.SetActive(false);
			} else {
				this.backgroundPreviewMessage.color = highColorPriority;
				this.alertImage.SetActive(true);
			}
		} else {
			this.titleText.fontStyle = FontStyle.Italic;
			this.descriptionText.fontStyle = FontStyle.Normal;
			this.dateText.fontStyle = FontStyle.Normal;
			this.titleText.color = textColorRead;
			this.descriptionText.color = textColorRead;
			titleShadow.enabled = false;
			descriptionShadow.enabled = false;
			titleOutLine.enabled = false;
			descriptionOutLine.enabled = false;
			this.stateImage.sprite = openLetterSprite;
			// Read rows use readColor whatever their priority.
			this.backgroundPreviewMessage.color = readColor;
			this.alertImage.SetActive(false);
		}
		this.selectBox.isOn = false;
	}

	public void clickPreview () {
		// dontMoveTouch stops a scroll drag from also opening the message.
		if (owner.sliderMenu.dontMoveTouch()) {
			GameObject obj = Instantiate (messageDialog) as GameObject;
			MessageManager manager = obj.GetComponent<MessageManager>();
			manager.setParameters (this.myNode, this);
		}
	}

	public bool isSelected () {
		return this.selectBox.isOn;
	}

	public void setSelected (bool value) {
		// When an existing tick is removed, the row is marked so that changeStateToggle redraws
		// it.
		if (this.selectBox.isOn && !value) {
			this.canUpdate = true;
		}
		this.selectBox.isOn = value;
	}

	public LinkedListNode<MessageData> getNode () {
		return this.myNode;
	}

	public void setNoReadMessage () {
		myNode.Value.setReadState (false);
		this.updateUI();
	}

	public void setWasReadMessage () {
		myNode.Value.setReadState (true);
		this.updateUI();
	}

	/// <summary>
	/// REMOVED goes through the owner, which removes the message, refreshes the rows and saves. Any
	/// other return only redraws the row and saves if the read flag changed.
	/// </summary>
	public void messageReturnType (MessageManager.MESSAGE_RETURN returnType, bool wasChanged) {
		if (returnType == MessageManager.MESSAGE_RETURN.REMOVED) {
			this.owner.removeMessage(myNode);
		} else {
			this.updateUI ();	
			if (wasChanged) {
				this.owner.getData().saveData ();
			}
		}
	}
	
	/// <summary>
	/// The owner's slider is told that a press on this row has started. areaUp tells it the press
	/// has ended.
	/// </summary>
	public void areaDown () {
		this.owner.sliderMenu.setAreaClick (true);
	}

	public void areaUp () {
		this.owner.sliderMenu.setAreaClick (false);
	}

	/// <summary>
	/// Ticking paints the row in selectedColor. Unticking after a tick restores the normal look
	/// through updateUI. If the header toggle is on, canSelectAll is cleared before turning it off,
	/// so selectAllAction does not untick every other row.
	/// </summary>
	public void changeStateToggle () {
		if (this.selectBox.isOn) {
			this.backgroundPreviewMessage.color = this.selectedColor;
			this.canUpdate = true;
		} else {
			if (this.canUpdate) {
				this.canUpdate = false;
				this.updateUI ();
				if (owner.selectAll.isOn) {
					this.owner.setCanSelectAll(false);
					owner.selectAll.isOn = false;
				}
			}
		}
	}
}
