/*
 * Builds the scrolling list of stored messages and applies bulk actions to it. Start loads the
 * MessageListData and creates one PreviewMessageManager per message, newest first as getNodes
 * orders them. The read, unread, remove and select-all actions walk the preview rows and act on
 * the ticked ones, saving the data only when something changed. After a removal, updatePreviews
 * rebinds the remaining rows to the data and destroys the extra rows. Escape or close destroys the
 * list and clears SceneLoadFunctions.existDialog.
 */
using UnityEngine;
using UnityEngine.UI;
using PersistDataMessage;
using System.Collections.Generic;

public class MessageListManager : MonoBehaviour {

	public GameObject previewMessagePrefab;
	public RectTransform parentPreviewMessage;
	public Vector3 firstPreviewMessagePosition;
	public Toggle selectAll;
	public GameObject noMessage;
	public SliderMenuManager sliderMenu;

	private MessageListData data;
	private LinkedList<PreviewMessageManager> previewMessage;
	private bool canSelectAll = true;

	void Start () {
		SceneLoadFunctions.existDialog = true;
		try {
			data = MessageListData.recoveryData ();
		} catch (System.Exception) {
			// If loading fails for any reason, the stored data is replaced by a new empty list,
			// which is saved at once.
			data = new MessageListData();
			data.saveData();
		}

		if (data.isEmpty()) {
			noMessage.SetActive (true);
		} else {
			noMessage.SetActive (false);
			LinkedListNode<MessageData>[] array = data.getNodes();
			createPreviews (array);
		}
	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			this.close ();
		}
	}
	
	void OnDestroy () {
		AdvertisingFactory.getInstance().getOperation().showBanner();	
	}
	
	private void createPreviews (LinkedListNode<MessageData>[] nodes) {
		this.previewMessage = new LinkedList<PreviewMessageManager>();
		// Each row goes one prefab height below the one before. With a first y of 0 and a height
		// of 100, the rows sit at 0, -100 and -200, and the slider length is the row count times
		// the prefab height.
		Vector3 posAux = new Vector3 (this.firstPreviewMessagePosition.x, this.firstPreviewMessagePosition.y, this.firstPreviewMessagePosition.z);
		for (int i = 0; i < nodes.Length; i++) {
			PreviewMessageManager objManager = ((GameObject)Instantiate (this.previewMessagePrefab)).GetComponent <PreviewMessageManager>();
			RectTransform objRectTransform = objManager.GetComponent<RectTransform>();
			objRectTransform.parent = this.parentPreviewMessage;
			objRectTransform.anchoredPosition3D = posAux;
			objRectTransform.localScale = new Vector3(1, 1, 1);
			objManager.setNodeMessage (nodes[i], this);
			this.previewMessage.AddLast (objManager);
			posAux.y -= objRectTransform.sizeDelta.y;
		}
		this.sliderMenu.setLengthMenu (this.previewMessage.Count * this.previewMessagePrefab.GetComponent<RectTransform> ().sizeDelta.y);
	}

	/// <summary>
	/// Rows are rebound in order to the current data nodes rather than rebuilt. Every row after the
	/// last data node is then destroyed and unlinked, so 5 rows and 3 messages leave the last 2
	/// destroyed.
	/// </summary>
	private void updatePreviews() {
		if (this.previewMessage != null) {
			LinkedListNode<PreviewMessageManager> node = this.previewMessage.First;
			if (!data.isEmpty ()) {
				noMessage.SetActive (false);
				LinkedListNode<MessageData>[] array = data.getNodes();
				for (int i = 0; i < array.Length; i++) {
					node.Value.setNodeMessage(array[i], this);
					node = node.Next;
				} 
			}
			else {
				noMessage.SetActive (true);
			}
			while (node != null) {
				Destroy (node.Value.gameObject);
				// Next is read before Remove so the walk can continue after the node is unlinked.
				LinkedListNode<PreviewMessageManager> aux = node;
				node = node.Next;
				this.previewMessage.Remove(aux);
			}
			this.sliderMenu.setLengthMenu (this.previewMessage.Count * this.previewMessagePrefab.GetComponent<RectTransform> ().sizeDelta.y);
		} else {
			// previewMessage is only null when Start found no messages and built no rows.
			this.sliderMenu.setLengthMenu (0);
		}
	}

	public void readMessageAction () {
		bool needSave = false;
		LinkedListNode<PreviewMessageManager> node = null;
		if (this.previewMessage != null) {
			node = this.previewMessage.First;
		}
		for ( ; node != null; node = node.Next) {
			if (node.Value.isSelected()) {
				node.Value.setWasReadMessage();
				needSave = true;
			}
		}
		this.selectAll.isOn = false;
		if (needSave) {
			this.data.saveData ();
		}
	}

	public void noReadMessageAction () {
		bool needSave = false;
		LinkedListNode<PreviewMessageManager> node = null;
		if (this.previewMessage != null) {
			node = this.previewMessage.First;
		}
		for ( ; node != null; node = node.Next) {
			if (node.Value.isSelected()) {
				node.Value.setNoReadMessage();
				needSave = true;
			}
		}
		this.selectAll.isOn = false;
		if (needSave) {
			this.data.saveData ();
		}
	}

	public void selectAllAction () {
		// A row that unticks itself clears canSelectAll before it turns selectAll off. The next
		// call then leaves the other rows alone and only restores the flag.
		if (canSelectAll) {
			LinkedListNode<PreviewMessageManager> node = null;
			if (this.previewMessage != null) {
				node = this.previewMessage.First;
			}
			for ( ; node != null; node = node.Next) {
				node.Value.setSelected(this.selectAll.isOn);
			}
		} else {
			this.canSelectAll = true;
		}
	}

	public void removeMessageAction () {
		bool needSave = false;
		LinkedListNode<PreviewMessageManager> node = null;
		if (this.previewMessage != null) {
			node = this.previewMessage.First;
		}
		// Next is read before the data node is removed. Rows are not removed here; updatePreviews
		// rebinds or destroys them afterwards.
		while (node != null) {
			if (node.Value.isSelected()) {
				LinkedListNode<MessageData> dataNode = node.Value.getNode();
				node = node.Next;
				this.data.removeMessage(dataNode);
				needSave = true;
			} else {
				node = node.Next;
			}
		}
		this.updatePreviews ();
		this.selectAll.isOn = false;
		if (needSave) {
			this.data.saveData ();
		}
	}

	/// <summary>
	/// A single removal asked for by a row removes the message, refreshes the rows and saves
	/// without checking whether anything changed.
	/// </summary>
	public void removeMessage (LinkedListNode<MessageData> node) {
		this.data.removeMessage (node);
		this.updatePreviews ();
		this.data.saveData ();
	}

	public void setCanSelectAll (bool value) {
		this.canSelectAll = value;
	}

	public void close () {
		SceneLoadFunctions.existDialog = false;
		Destroy (this.gameObject);	
	}

	public MessageListData getData() {
		return this.data;
	}
}
