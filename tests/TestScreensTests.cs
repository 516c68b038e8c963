using System.Reflection;
using MissionProperties;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TestScreensTests : GameTest
{
    [Fact]
    public void J37_TestScreens_ButtonsAndKeysDoWhatTheySay()
    {
        Engine.SetDisplay(1000, 600, 60);
        StepLevel level = new StepLevel(GAME_MODE.HISTORY, MissionTypes.INGRIVILLE_HISTORY_MISSION_ONE, 0);
        level.scene.dialog = Round.Prefab("dialogs/Paper");
        TesteFollowTarget follow = level.Add<TesteFollowTarget>("LookHere");
        CallDialogExample dialogs = level.Add<CallDialogExample>("Dialogs");
        GUIText label = level.Add<GUIText>("M4");
        label.text = "M4";
        label.fontSize = 20;
        label.transform.position = new Vector3(0.5f, 0.5f, 0);
        label.gameObject.AddComponent<WriteSelectWeapon>().idToWrite = 7;
        InAppBillingService billing = level.Add<InAppBillingService>("Billing");
        GeneralTests store = level.Add<GeneralTests>("BillingTests");
        store.field = level.Add<InputField>("Sku");
        level.Wake();

        Engine.PressKey(KeyCode.N);                     // N: the camera goes to look
        Engine.Frame();
        Assert.True(FollowTarget.instance.getIsFollow());

        Engine.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(505, 290) });
        Engine.Frame();
        Assert.Equal(7, PlayerPrefs.GetInt(DataBaseKeys.selectedPrimaryWeapon));
        Assert.Equal(7, PlayerPrefs.GetInt(DataBaseKeys.selectedWhiteWeapon));

        dialogs.clickExit();                            // exit: a dialog whose second button quits
        Engine.Frame();
        GameDialog exit = Object.FindObjectOfType<GameDialog>();
        exit.onClickButton2();
        Assert.True(Engine.QuitCalled);

        InAppBillingService.TestMarkProductBought("gold_1");
        billing.startService();
        store.field.text = "gold_1";
        store.clickQuery(billing);
        Engine.Frame();
        store.clickConsume(billing);                    // consumes the owned product
        Engine.Frame();
        store.clickQuery(billing);
        Engine.Frame();
        Inventory inventory = (Inventory)typeof(GeneralTests).GetField("inventory", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(store);
        Assert.False(inventory.hasPurchase("gold_1"));
        Assert.Empty(Engine.Exceptions);
    }
}
