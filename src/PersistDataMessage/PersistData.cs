/*
 * Holds the player's messages in a linked list and stores them through SGBD under a fixed profile
 * key. Saving first copies the list into the public messageData array. recoveryData reads the
 * stored object and rebuilds the list from that array in loadContent. addMessage appends at the
 * end, so the first node is the oldest and getNodes returns the messages newest first.
 */
using System;
using System.Collections.Generic;

namespace PersistDataMessage {
	//essa classe armazena todas as mensagens.
	[System.Serializable]
	public class MessageListData : SerializeMetadata {
		//essa substituira a lista para ser salvo em arquivo.
		public MessageData[] messageData;
		//estrutura de armazenamento de mensagens.
		private LinkedList<MessageData> messageList;
		
		public MessageListData() {
			this.messageList = new LinkedList<MessageData>();
		}

		/// <summary>
		/// MessageListManager treats any exception thrown here as meaning there is no saved data.
		/// </summary>
		public static MessageListData recoveryData () {
			return SGBD.readObject<MessageListData> (CATEGORY_KEYS.Profile, DataBaseKeys.MESSAGE_SYSTEM_KEY).loadContent ();
		}
		
		public void saveData () {
			this.loadArrayData ();
			SGBD.writeObject (this, CATEGORY_KEYS.Profile, DataBaseKeys.MESSAGE_SYSTEM_KEY, true);
		}

		public void saveDataNoIncludeLastGoogle () {
			this.loadArrayData ();
			SGBD.writeObject (this, CATEGORY_KEYS.Profile, DataBaseKeys.MESSAGE_SYSTEM_KEY, false);
			SGBD.saveDataIncludeGoogleNoMaintenceLast();
		}
		
		public void addMessage (MessageData message) {
			this.messageList.AddLast (message);
		}
		
		/// <summary>
		/// The first node is the oldest because addMessage appends. An empty list is left as it is.
		/// </summary>
		public void removeOldestMessage () {
			if (!this.isEmpty()) {
				this.messageList.RemoveFirst ();
			}
		}
		
		public bool isEmpty () {
			return this.messageList.Count < 1;
		}
		
		public int countMessages () {
			return this.messageList.Count;
		}
		
		public void removeMessage (LinkedListNode<MessageData> node) {
			// Membership is checked by the message value, and then the given node itself is
			// removed.
			if (this.messageList.Contains (node.Value)) {
				this.messageList.Remove (node);
			}
		}

		public LinkedListNode<MessageData>[] getNodes () {
			LinkedListNode<MessageData>[] array = new LinkedListNode<MessageData>[this.countMessages()];
			int i = 0;
			// The walk goes from Last to First, so index 0 is the newest message. If A, B and C
			// are added in that order, the array is C, B, A.
			for (LinkedListNode<MessageData> node = messageList.Last; node != null; node = node.Previous) {
				array[i] = node;
				i++;
			}
			return array;
		}
		
		private void loadArrayData () {
			this.messageData = new MessageData[this.messageList.Count];
			this.messageList.CopyTo (this.messageData, 0);
		}

		public MessageListData loadContent () {
			this.messageList.Clear ();
			// messageData must not be null here. The rebuilt list keeps the array's order.
			for (int i = 0; i < this.messageData.Length; i++) {
				this.messageList.AddLast(this.messageData[i]);
			}
			return this;
		}
	}
	
	[System.Serializable]
	public class MessageData {
		public TRANSLATABLE_TERMS title;
		public TRANSLATABLE_TERMS text;
		public string[] argsTitle;
		public string[] argsText;
		public DateTime date;
		public bool wasRead;
		public MESSAGE_PRIORITY priority;
		
		/// <summary>
		/// Defaults are unread, NORMAL priority, the current local time, and About_Text_Config for
		/// both title and text.
		/// </summary>
		public MessageData() {
			wasRead = false;
			priority = MESSAGE_PRIORITY.NORMAL;
			title = TRANSLATABLE_TERMS.About_Text_Config;
			text = TRANSLATABLE_TERMS.About_Text_Config;
			date = DateTime.Now;
		}
		
		public MessageData(TRANSLATABLE_TERMS title, string[] argsTitle, TRANSLATABLE_TERMS text, string[] argsText, DateTime date, MESSAGE_PRIORITY priority) {
			this.title = title;
			this.argsTitle = argsTitle;
			this.text = text;
			this.argsText = argsText;
			this.date = date;
			wasRead = false;
			this.priority = priority;
		}

		public string getTitle () {
			// When arguments are given, the translated term is used as a String.Format pattern, so
			// a {0} in it takes argsTitle[0].
			string message = TranslatorFactory.getTranslater().getTerm (title);
			if (argsTitle != null) {
				return String.Format (message, argsTitle);
			}
			return message;
		}
		public string getText () {
			string message = TranslatorFactory.getTranslater().getTerm (text);
			if (argsText != null) {
				return String.Format (message, argsText);
			}
			return message;
		}
		public string getDate () {
			return UtilsClass.formatDateTime (date);
		}

		public bool wasReadMessage () {
			return wasRead;
		}
		
		public void setReadState (bool state) { 
			this.wasRead = state;
		}

		public MESSAGE_PRIORITY getPriority () {
			return priority;
		}
	}
}
