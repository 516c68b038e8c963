/*
 * Exercises the message inbox end to end. Messages are posted through
 * MessageSystemService.addMessage, the main menu's message button shows the unread count, and
 * opening it builds a list of rows; the list, the single-message dialog and the notify path each
 * change read state or remove messages. Each test checks up to three views of the same data: what
 * Stored reads back from the saved container, the rows the list shows, and the badge's count text
 * and visibility. Frames are run after actions so the per-frame work behind the badge, rows and
 * stored list has finished before the asserts.
 */
using System.Collections.Generic;
using System.Linq;
using PersistDataMessage;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MessageInboxTests : GameTest
{

    /// <summary>
    /// Every message uses the same title and body terms, and only its single title argument n
    /// differs, which is how Stored and Title tell messages apart. With notify true, a
    /// MessageManager dialog for the message is on screen after the next frame. The returned node
    /// can be passed to showMessage to reopen that message.
    /// </summary>
    static LinkedListNode<MessageData> Post(string n, bool notify = false)
    {
        return MessageSystemService.addMessage(TRANSLATABLE_TERMS.Purchase_finalize_success_title, new[] { n },
            TRANSLATABLE_TERMS.Purchase_finalize_success, null, MESSAGE_PRIORITY.NORMAL, notify);
    }

    // What the device holds under galrora.Profile.message.data, oldest first.
    static string[] Stored()
    {
        // Each entry is the first title argument with an r appended when it is read, so a unread
        // followed by b read compares equal to { "a", "br" }.
        MetadataContainer saved = Saved();
        MessageListData list = (MessageListData)saved.getSerializedData("galrora.Profile.message.data");
        return list.messageData.Select(m => m.argsTitle[0] + (m.wasRead ? "r" : "")).ToArray();
    }

    // The main menu's message button with its unread badge.
    static MessageSystemMainMenu Badge()
    {
        // The button is built in code with the references it reads filled in: the badge object and
        // its RectTransform, a Text for the count, and a scale range from 1 to 1.2. Tests run a
        // frame before they read countText.
        MessageSystemMainMenu badge = new GameObject("Messages", typeof(MessageSystemMainMenu)).GetComponent<MessageSystemMainMenu>();
        badge.noReadCountObject = new GameObject("Badge", typeof(RectTransform));
        badge.noReadTransform = badge.noReadCountObject.GetComponent<RectTransform>();
        badge.countText = new GameObject("Count", typeof(Text)).GetComponent<Text>();
        badge.scaleMin = Vector3.one;
        badge.scaleMax = Vector3.one * 1.2f;
        return badge;
    }

    static MessageListManager OpenList(MessageSystemMainMenu badge)
    {
        // The list exists only after a frame has run, and FindObjectOfType returns a single
        // MessageListManager, so callers close the list before opening it again.
        badge.openMessageSystem();
        Engine.Frame();
        return Object.FindObjectOfType<MessageListManager>();
    }

    // The list's rows, top (newest) first.
    static PreviewMessageManager[] Rows()
    {
        // The list places rows from the top down with the newest first, so ordering by anchored y,
        // highest first, gives c, b, a after posting a, b, c.
        return Object.FindObjectsOfType<PreviewMessageManager>()
            .OrderByDescending(p => p.GetComponent<RectTransform>().anchoredPosition3D.y).ToArray();
    }

    static string Title(PreviewMessageManager row)
    {
        // The row's node holds the same MessageData the service stores, so this title matches what
        // Stored reports for that message.
        return row.getNode().Value.argsTitle[0];
    }

    [Fact]
    public void J9_BadgeCountsUnreadAndTheListReadsAndRemoves()
    {
        // Three unread posts give a count of 3.
        Post("a"); Post("b"); Post("c");
        MessageSystemMainMenu badge = Badge();
        Engine.Frame();
        Assert.Equal("3", badge.countText.text);
        Assert.True(badge.noReadCountObject.activeSelf);

        MessageListManager list = OpenList(badge);
        PreviewMessageManager[] rows = Rows();
        Assert.Equal(new[] { "c", "b", "a" }, rows.Select(Title));
        // Row 0 is the newest message, c, and row 2 is the oldest, a. Each action works on the
        // rows whose boxes are ticked, so the box is set just before the action. Reading c and
        // removing a leaves b unread and c read; storage stays oldest first, so it reads { "b",
        // "cr" } and the count drops to 1.
        rows[0].selectBox.isOn = true;
        list.readMessageAction();
        rows[2].selectBox.isOn = true;
        list.removeMessageAction();
        Engine.Frames(60);

        Assert.Equal(new[] { "b", "cr" }, Stored());
        Assert.Equal(2, Rows().Length);
        Assert.Equal("1", badge.countText.text);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void AddKeepsTwentyMessagesDroppingTheOldest()
    {
        // Twenty-one posts numbered 0 to 20 go against a limit of twenty. The oldest, 0, is
        // dropped, which leaves 1 first and 20 last.
        for (int i = 0; i < 21; i++)
            Post(i.ToString());

        string[] stored = Stored();
        Assert.Equal(20, stored.Length);
        Assert.Equal("1", stored.First());
        Assert.Equal("20", stored.Last());
    }

    [Fact]
    public void BadgeHidesOnceEverythingIsReadInTheList()
    {
        Post("a"); Post("b");
        MessageSystemMainMenu badge = Badge();
        MessageListManager list = OpenList(badge);

        // Setting the toggle does not tick the rows by itself; selectAllAction applies it.
        // readMessageAction then marks both messages read, and after the list closes the badge
        // shows 0 and is hidden.
        list.selectAll.isOn = true;
        list.selectAllAction();
        list.readMessageAction();
        list.close();
        Engine.Frames(60);

        Assert.Equal("0", badge.countText.text);
        Assert.False(badge.noReadCountObject.activeSelf);
        Assert.Equal(new[] { "ar", "br" }, Stored());
    }

    [Fact]
    public void RemovedMessagesStayRemovedAfterTheNextAdd()
    {
        Post("a"); Post("b");
        MessageSystemMainMenu badge = Badge();
        MessageListManager list = OpenList(badge);
        // Rows()[1] is the older message, a. Once a is removed, the next add must not bring it
        // back: after c is posted, storage holds b then c, both unread, and the reopened list
        // shows c above b.
        Rows()[1].selectBox.isOn = true;
        list.removeMessageAction();
        list.close();
        Engine.Frame();

        Post("c");
        Engine.Frames(60);

        Assert.Equal(new[] { "b", "c" }, Stored());
        Assert.Equal("2", badge.countText.text);
        OpenList(badge);
        Assert.Equal(new[] { "c", "b" }, Rows().Select(Title));
    }

    [Fact]
    public void MessageDialogMarksReadKeepsUnreadOrDeletes()
    {
        Post("a"); Post("b");
        OpenList(Badge());
        PreviewMessageManager row = Rows()[0];

        // The same row object, holding b's node, is clicked three times. close marks b read,
        // closeWithNoRead marks it unread again, and closeAndRemove deletes it, drops its row and
        // leaves no dialog open.
        row.clickPreview();
        Engine.Frame();
        MessageManager dialog = Object.FindObjectOfType<MessageManager>();
        Assert.Equal(row.getNode().Value.getTitle(), dialog.title.text);
        dialog.close();
        Engine.Frame();
        Assert.Equal(new[] { "a", "br" }, Stored());

        row.clickPreview();
        Engine.Frame();
        Object.FindObjectOfType<MessageManager>().closeWithNoRead();
        Engine.Frame();
        Assert.Equal(new[] { "a", "b" }, Stored());

        row.clickPreview();
        Engine.Frame();
        Object.FindObjectOfType<MessageManager>().closeAndRemove();
        Engine.Frame();
        Assert.Equal(new[] { "a" }, Stored());
        Assert.Single(Rows());
        Assert.Null(Object.FindObjectOfType<MessageManager>());
    }

    [Fact]
    public void MarkingUnreadInTheListRaisesTheBadgeAgain()
    {
        Post("a");
        MessageSystemMainMenu badge = Badge();
        MessageListManager list = OpenList(badge);
        Rows()[0].selectBox.isOn = true;
        list.readMessageAction();
        Engine.Frames(60);
        Assert.False(badge.noReadCountObject.activeSelf);

        Rows()[0].selectBox.isOn = true;
        list.noReadMessageAction();
        Engine.Frames(60);

        Assert.Equal("1", badge.countText.text);
        Assert.True(badge.noReadCountObject.activeSelf);
        Assert.Equal(new[] { "a" }, Stored());
    }

    [Fact]
    public void NotifiedMessageOpensAndDeletingItThereRemovesItFromTheInbox()
    {
        Post("a");
        // With notify set, b's dialog opens on the next frame and shows the body term's
        // translation. Deleting b from that dialog removes it from storage even though no list was
        // ever opened.
        Post("b", true);
        Engine.Frame();

        MessageManager dialog = Object.FindObjectOfType<MessageManager>();
        Assert.Equal(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Purchase_finalize_success), dialog.description.text);
        dialog.closeAndRemove();
        Engine.Frame();

        Assert.Equal(new[] { "a" }, Stored());
        Assert.Equal(0, Object.FindObjectsOfType<MessageManager>().Length);
    }

    [Fact]
    public void MessageShownWithoutTheListSavesItsReadState()
    {
        Post("a");
        // Holding on to the node lets showMessage reopen b directly. Both kinds of close save the
        // read state without the list.
        LinkedListNode<MessageData> b = Post("b", true);
        Engine.Frame();
        Object.FindObjectOfType<MessageManager>().close();
        Engine.Frame();
        Assert.Equal(new[] { "a", "br" }, Stored());

        MessageSystemService.showMessage(b);
        Engine.Frame();
        Object.FindObjectOfType<MessageManager>().closeWithNoRead();
        Engine.Frame();
        Assert.Equal(new[] { "a", "b" }, Stored());
    }

    [Fact]
    public void MessagePostedAfterTheEmptyInboxWasOpenedIsKeptAndShown()
    {
        // The badge is created and updated while nothing has been posted, and the list opened on
        // the empty inbox shows its noMessage object. A message posted after that list closes must
        // still reach storage, the badge count and a newly opened list.
        MessageSystemMainMenu badge = Badge();
        Engine.Frame();
        MessageListManager list = OpenList(badge);
        Assert.True(list.noMessage.activeSelf);
        list.close();
        Engine.Frame();

        Post("a");
        Engine.Frames(60);

        Assert.Equal(new[] { "a" }, Stored());
        Assert.Equal("1", badge.countText.text);
        OpenList(badge);
        Assert.Equal(new[] { "a" }, Rows().Select(Title));
    }
}
