/*
 * Fifteen dialog kinds, among them paper, purchase, confirmation, guide, several loading variants
 * and message dialogs.
 */
using UnityEngine;

public enum DIALOG_TYPE  {
	Paper, Purchase_Amount, Confirmation, Loading, More_Gold, Notification,Guide, Loading_Cancel, Loading_Purchasing, Notification2, Loading_data, Conflict_save_dialog, Message_List_Manager, Message_Manager, Loading_Without_Panel
}
