using UnityEngine;
using System.Collections.Generic;
using PersistDataMessage;

/// <summary>
/// Class <c>MessageSystemService</c> Contém toods as ações relacionadas com o sistema de mensagens 
/// </summary>
public static class MessageSystemService
{

    /// <summary>
    /// Stays null until a load succeeds; every public method except showMessage and saveData loads
    /// it on demand before use.
    /// </summary>
    private static MessageListData data;
    public static readonly int limitMessages = 20;

    /// <summary>
    /// Recupera os dados de mensagens do disco
    /// </summary>
    public static void reloadData()
    {
        try
        {
            MessageSystemService.data = MessageListData.recoveryData();
        }
        catch
        {
            // A failed read leaves data null, so the next call retries the load instead of keeping
            // an empty list.
            MessageSystemService.data = null;
        }
    }

    /// <summary>
    /// Retorna o numero de mensagens ainda não lidas
    /// </summary>
    public static int countNoReadMessages()
    {
        if (MessageSystemService.data == null)
        {
            try
            {
                MessageSystemService.data = MessageListData.recoveryData();
            }
            catch
            {
                // Nothing stored counts as none. No list is cached, so the next load finds the one
                // saved first (by the inbox or addMessage) instead of a copy of its own.
                return 0;
            }
        }

        /* Conta mensagens
         * 
         *  e verifica se foi lida
         *  
        */
        int count = 0;
        // Only unread messages are counted, so the result ranges from zero to the number of stored
        // messages.
        LinkedListNode<MessageData>[] nodes = MessageSystemService.data.getNodes();
        for (int i = 0; i < nodes.Length; i++)
        {
            if (nodes[i].Value.wasReadMessage() == false)
            {
                count += 1;
            }
        }

        return count;
    }

    /// <summary>
    /// Remove o nó da lista de mensagens enviadas
    /// </summary>
    public static void removeNode(LinkedListNode<MessageData> node)
    {
        if (MessageSystemService.data == null)
        {
            try
            {
                MessageSystemService.data = MessageListData.recoveryData();
            }
            catch
            {
                // Removing from a fresh list still saves an empty list first, replacing whatever
                // could not be read.
                MessageSystemService.data = new MessageListData();
                MessageSystemService.data.saveData();
            }
        }

        MessageSystemService.data.removeMessage(node);

        MessageSystemService.data.saveData();
    }

    /// <summary>
    /// Adiciona uma mensagem a lista de mensagens
    /// Caso o número de mensagens exceda a limitação, remove a mais antiga
    /// </summary>
    public static LinkedListNode<MessageData> addMessage(TRANSLATABLE_TERMS title, string[] argsTitle, TRANSLATABLE_TERMS description, string[] argsDescription, 
        MESSAGE_PRIORITY priority, bool notifyUser)
    {
        if (MessageSystemService.data == null)
        {
            try
            {
                MessageSystemService.data = MessageListData.recoveryData();
            }
            catch
            {
                MessageSystemService.data = new MessageListData();
                MessageSystemService.data.saveData();
            }
        }


        PersistDataMessage.MessageData messageData = new PersistDataMessage.MessageData(title, argsTitle, description, argsDescription, System.DateTime.Now, priority);

        // Keeps the list at most limitMessages long: with 20 stored, the oldest is dropped before
        // the new one goes in, leaving 20.
        if (MessageSystemService.data.countMessages() >= limitMessages)
        {
            MessageSystemService.data.removeOldestMessage();
        }

        MessageSystemService.data.addMessage(messageData);

        // Index 0 is taken as the message just added, so this relies on addMessage putting new
        // entries at the front.
        LinkedListNode<MessageData>  nodeAdd = MessageSystemService.data.getNodes()[0];

        if (notifyUser)
        {

            // The dialog opens before the save below, so it shows the message even if saving then
            // fails.
            GameObject dialogManager = DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Message_Manager);

            MessageManager messageManager = dialogManager.GetComponent<MessageManager>();

            messageManager.setParameters(nodeAdd, null);
        }

        MessageSystemService.data.saveData();


        return nodeAdd;
    }

    /// <summary>
    /// Grava no disco a lista de mensagens, como o estado de leitura mudado numa mensagem mostrada
    /// sem a lista
    /// </summary>
    public static void saveData()
    {
        if (MessageSystemService.data != null)
        {
            MessageSystemService.data.saveData();
        }
    }

    /// <summary>
    /// Mostrar uma mensagem já criada
    /// </summary>
    public static void showMessage(LinkedListNode<MessageData> messageNode)
    {
        GameObject dialogManager = DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Message_Manager);

        MessageManager messageManager = dialogManager.GetComponent<MessageManager>();

        messageManager.setParameters(messageNode, null);
    }
}
