/*
 * Shows one message in full and closes it as read, unread or removed. setParameters must run
 * before Start, which fills the texts from the node and sizes the scroll area. Each way of closing
 * first updates the read flag if needed and destroys the view. It then passes the outcome to the
 * listener, or, when there is no listener, saves or removes through MessageSystemService.
 */
using UnityEngine;
using UnityEngine.UI;
using PersistDataMessage;
using System.Collections.Generic;

public class MessageManager : MonoBehaviour {

	public enum MESSAGE_RETURN {CLOSED, NO_READ, REMOVED}

	public Text title;
	public Text description;
	public Text date;
	public SliderMenuManager menuSlider;

	private LinkedListNode<MessageData> node;
	private MessageListener listener;

	void Start () {
		this.updateMessage ();	
	}
	
	void Update () {
	
	}

	public void setParameters (LinkedListNode<MessageData> node, MessageListener listener) {
		this.node = node;
		this.listener = listener;
	}

	private void updateMessage () {
		this.title.text = node.Value.getTitle ();
		this.description.text = node.Value.getText ();
		this.date.text = node.Value.getDate ();
		// The scroll length is the description's preferred height plus its rect height.
		this.menuSlider.setLengthMenu(this.description.preferredHeight + this.description.rectTransform.sizeDelta.y);
	}

	public void closeWithNoRead () {
		bool updated = false;
		// updated is set only when the flag really changes, so a save is asked for only then.
		if (node.Value.wasRead) {
			node.Value.setReadState(false);
			updated = true;
		}
		Destroy (this.gameObject);
		if (listener != null) {
			listener.messageReturnType (MESSAGE_RETURN.NO_READ, updated);
		} else if (updated) {
			MessageSystemService.saveData();
		}
	}

	public void closeAndRemove () {
		Destroy (this.gameObject);
		if (listener != null) {
			listener.messageReturnType (MESSAGE_RETURN.REMOVED, true);
		} else {
			// With no listener, the node is removed directly through MessageSystemService.
			MessageSystemService.removeNode(this.node);
		}
	}
	
	public void close () {
		bool updated = false;
		if (!node.Value.wasRead) {
			node.Value.setReadState(true);
			updated = true;
		}
		Destroy (this.gameObject);
		// Without a listener, the changed read state is saved through the message service.
		if (listener != null) {
			listener.messageReturnType (MESSAGE_RETURN.CLOSED, updated);
		} else if (updated) {
			MessageSystemService.saveData();
		}
	}
}
