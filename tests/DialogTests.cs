/*
 * These tests open dialogs through DIALOG_BOX, step a frame, and drive them with button calls or
 * the Escape key. Listener records each callback as the button and its operation value, or as
 * "onCancel", so one assert compares the whole sequence. SceneLoadFunctions.existDialog must be
 * true while a dialog is open and false once it has closed itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J2: the dialogs built from Resources by DIALOG_BOX, driven as their buttons and the Escape key do.
public class DialogTests : GameTest
{
    class Listener : GameDialogListener, LoadingCancelDialogListener
    {
        public readonly List<string> clicks = new List<string>();
        /// <summary>
        /// Each click is recorded as the button name and operation value, for example "BUTTON_1
        /// -1".
        /// </summary>
        public void onClick(GameDialog who, GameDialogButton clicked, int operationReturn) => clicks.Add(clicked + " " + operationReturn);
        public void onCancel(LoadingCancelDialog dialog) => clicks.Add("onCancel");
    }

    static string Label(GameObject button) => button.GetComponentInChildren<Text>().text;

    static GameDialog Show(GameDialogButtonConfig b1, GameDialogButtonConfig b2, Listener listener)
    {
        GameDialog dialog = DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation, new GameDialogConfig(b1, b2, "Leave?"), listener);
        Engine.Frame();
        return dialog;
    }

    [Fact]
    public void J2_DialogShowsTextsAndButtonsReachTheListener()
    {
        Listener listener = new Listener();
        GameDialog dialog = Show(new GameDialogButtonConfig(true, "Yes"), new GameDialogButtonConfig(true, "No"), listener);

        Assert.Equal("Leave?", dialog.dialogText.text);
        Assert.Equal("Yes", Label(dialog.button1));
        Assert.Equal("No", Label(dialog.button2));
        Assert.True(SceneLoadFunctions.existDialog);

        dialog.onClickButton1();
        dialog.onClickButton2();
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();

        // Escape reaches the listener as its own button value with −1. The dialog is destroyed, so
        // Unity's == treats it as null.
        Assert.Equal(new[] { "BUTTON_1 -1", "BUTTON_2 -1", "Escape -1" }, listener.clicks);
        Assert.True(dialog == null);
        Assert.False(SceneLoadFunctions.existDialog);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void LoneVisibleButtonIsCentred()
    {
        // A null config for button 1 hides it, and the single visible button moves to the centre
        // at local position zero.
        GameDialog dialog = Show(null, new GameDialogButtonConfig(true, "Ok"), new Listener());

        Assert.False(dialog.button1.activeSelf);
        Assert.Equal(Vector3.zero, dialog.button2.GetComponent<RectTransform>().localPosition);
        Assert.Equal("Ok", Label(dialog.button2));
    }

    [Fact]
    public void NotificationWithoutListenerClosesItself()
    {
        // With a null listener, the Ok button destroys the dialog at once, without another frame.
        DIALOG_BOX.SHOW_DIALOG_NOTIFICATION("Saved", null);
        Engine.Frame();
        GameDialog dialog = Object.FindObjectOfType<GameDialog>();

        Assert.Equal("Saved", dialog.dialogText.text);
        Assert.Equal(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Ok), Label(dialog.button1));
        dialog.onClickButton1();
        Assert.True(dialog == null);
        Assert.False(SceneLoadFunctions.existDialog);
    }

    [Fact]
    public void AmountIsBoundedByLimitAndGoldAndBuyCarriesIt()
    {
        Listener listener = new Listener();
        // The price is 40 a piece, with 10000 gold and a limit of 20 pieces.
        DIALOG_BOX.SHOW_AMOUNT_PURCHASE(DIALOG_TYPE.Purchase_Amount, new GameDialogConfig(null, null, "Magazines"), listener, 40f, 10000f, 20);
        Engine.Frame();
        PurchaseAmountDialog dialog = Object.FindObjectOfType<PurchaseAmountDialog>();
        Assert.Equal("Magazines", dialog.dialogText.text);

        dialog.amount.text = "50";
        dialog.changeValueInputField();
        Assert.Equal("20", dialog.amount.text);   // the limit

        dialog.setTotalGold(250f);
        dialog.changeValueInputField();
        // With 250 gold, 250 / 40 = 6.25, so the amount drops to 6, and the total shows 6 × 40 =
        // 240.
        Assert.Equal("6", dialog.amount.text);    // 250 gold / 40 a piece
        Assert.Equal((240f).ToString("N"), dialog.gold.text);

        dialog.onClickButton1();
        dialog.onClickButton2();
        // Buy carries the chosen amount of 6, while Cancel carries −1.
        Assert.Equal(new[] { "Buy 6", "Cancel -1" }, listener.clicks);
    }

    [Fact]
    public void DialogWithoutInitRemovesItself()
    {
        GameObject bare = DIALOG_BOX.SHOW_DIALOG(DIALOG_TYPE.Confirmation);
        // The flag is set by hand. The dialog opened without a config must destroy itself within
        // one frame and clear the flag again.
        SceneLoadFunctions.existDialog = true;
        Engine.Frame();

        Assert.True(bare == null);
        Assert.False(SceneLoadFunctions.existDialog);
    }

    [Fact]
    public void LoadingDialogsShowTheirTermAndFollowExistDialog()
    {
        LoadingGeneralDialog loading = DIALOG_BOX.SHOW_LOADING_GENERAL_DIALOG(DIALOG_TYPE.Loading_data);
        Engine.Frame();
        Assert.Equal(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Loading_data), loading.dialogText.text);
        Assert.True(SceneLoadFunctions.existDialog);
        loading.close();
        Assert.False(SceneLoadFunctions.existDialog);

        Listener listener = new Listener();
        LoadingCancelDialog cancel = DIALOG_BOX.SHOW_LOADING_CANCEL_DIALOG(listener);
        // Escape on the cancel dialog calls onCancel but leaves the dialog open, so existDialog
        // stays true until close is called.
        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Assert.Equal(TranslatorFactory.getTranslater().getTerm(TRANSLATABLE_TERMS.Loading), cancel.dialogText.text);
        Assert.Equal(new[] { "onCancel" }, listener.clicks);
        Assert.True(SceneLoadFunctions.existDialog);
        cancel.close();
        Assert.False(SceneLoadFunctions.existDialog);
    }

    [Fact]
    public void GuideDialogClosesOnItsButton()
    {
        Listener listener = new Listener();
        GameObject guide = DIALOG_BOX.SHOW_GUIDE_DIALOG("Tap to shoot", listener);
        Engine.Frame();
        GuideDialog dialog = guide.GetComponent<GuideDialog>();

        Assert.Equal("Tap to shoot", dialog.dialogText.text);
        Assert.Equal("Close", Label(dialog.button1));
        // The guide's only button closes it and reports "Close -1".
        dialog.onClickButton1();
        Assert.Equal(new[] { "Close -1" }, listener.clicks);
        Assert.True(guide == null);
    }
}
