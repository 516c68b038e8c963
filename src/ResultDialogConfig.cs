/*
 * Holds an achievement count and a linked-list node of messages, both set only in the constructor.
 * ResultDialogManager shows its achievement button from the count and passes the node to the
 * message system.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResultDialogConfig {
	private byte countUnlockedAchievement;
	private LinkedListNode<PersistDataMessage.MessageData> achievementsUnlockedMsg;

	public ResultDialogConfig(byte countUnlockedAchievement, LinkedListNode<PersistDataMessage.MessageData> achievementsUnlockedMsg){
		this.countUnlockedAchievement = countUnlockedAchievement;
		this.achievementsUnlockedMsg = achievementsUnlockedMsg;
	}

	public byte getCountUnlockedAchievement(){
		return this.countUnlockedAchievement;
	}

	public LinkedListNode<PersistDataMessage.MessageData> getAchievementsUnlockedMsg(){
		return this.achievementsUnlockedMsg;
	}
}
