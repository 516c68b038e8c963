/*
 * Tests the store's premium page against an HTTP endpoint on loopback. OpenStore builds the store
 * hierarchy inactive, wires its inspector fields, registers the services with the given URL and
 * then activates it. OpenPremiumPage opens the premium tab and pumps frames until the loading
 * dialog disappears. A LoopbackServer that answers 200 makes the connection check succeed, while a
 * port freed right after binding makes it fail. Products marked bought through InAppBillingService
 * before the store opens are the ones the page finds and grants, and the tests then check the
 * profile, the page's buttons, its tags and its dialogs.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GALRORAProfile;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class PremiumTests : GameTest
{
    // An HTTP server on a free 127.0.0.1 port answering every request "200 ok": the connection
    // check's "connected". ClosedUrl is a loopback port nobody listens on: "no connection".
    sealed class LoopbackServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system choose a free port. The constructor reads the chosen
        /// port from LocalEndpoint after Start.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly string Url;

        public LoopbackServer()
        {
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            // Serve runs on the thread pool and is never awaited, so the constructor returns with
            // the listener already accepting connections.
            Task.Run(Serve);
        }

        async Task Serve()
        {
            // The reply is always the same: a body of two bytes, "ok", with Content-Length 2 and
            // Connection: close, so the client knows where the response ends.
            byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }   // stopped
                try
                {
                    using (client)
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] buffer = new byte[4096];
                        string request = "";
                        int n;
                        // The loop reads until the blank line that ends the HTTP headers arrives
                        // or the client closes. Any request body is left unread, because the reply
                        // never depends on the request.
                        while (!request.Contains("\r\n\r\n") && (n = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                            request += Encoding.ASCII.GetString(buffer, 0, n);
                        await stream.WriteAsync(reply, 0, reply.Length);
                    }
                }
                catch (System.IO.IOException) { }
            }
        }

        public static string ClosedUrl()
        {
            // The method binds a free loopback port and releases it at once, so the returned URL
            // points at a port with no listener and connections to it are refused.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// Stopping the listener makes the pending AcceptTcpClientAsync throw, which ends Serve
        /// through its catch.
        /// </summary>
        public void Dispose() => listener.Stop();
    }

    readonly LoopbackServer server = new LoopbackServer();

    public override void Dispose()
    {
        // The listener is stopped before the base teardown, so no test leaves its port open.
        server.Dispose();
        base.Dispose();
    }

    // The store scene as the editor wires it: inspector fields are set while the root is inactive,
    // then the root is activated (Awake), and a frame runs the Starts.
    StoreMenuController menu;
    StoreSystemController system;
    StoreObjectController[] items;

    /// <summary>
    /// Creates a named child of parent through StoreScene.Under and returns the new component T on
    /// it.
    /// </summary>
    static T Child<T>(GameObject parent, string name) where T : Component => StoreScene.Under(parent, name).AddComponent<T>();

    UserProfile OpenStore(string url, params StoreObjectController.ObjectType[] premiumItems)
    {
        Make("profile", typeof(UserProfilerLoader));
        Make("settings", typeof(SettingsController));
        // The store wakes with its tutorial already marked done.
        SGBD.getMetadata().setStoreTutorialDone(true);

        GameObject root = new GameObject("store");
        root.SetActive(false);
        // Each service type is added on its own child of root, given the URL, and the
        // InternetTestService instance comes back for the store system's ieService.
        StoreScene.Services(t => StoreScene.Under(root, t.Name).AddComponent(t), url, out InternetTestService ie);

        TranslateStoreDinamicButtons sprites = Child<TranslateStoreDinamicButtons>(root, "button sprites");
        sprites.language = new[] { SystemLanguage.English };
        // These are one-element arrays, matching the single entry in language. The chained
        // assignments make several fields share the same array.
        sprites.equipSprite = sprites.bulletsSprite = sprites.buySprite = sprites.returnSprite = new Sprite[1];
        sprites.useSprite = sprites.activateSprite = sprites.deactivateSprite = sprites.upgradesSprite = new Sprite[1];

        system = Child<StoreSystemController>(root, "store system");
        system.ieService = ie;
        system.translateSprite = sprites;
        StoreScene.Panel(system, root);
        // The order is fixed by the assignments below: 0 equipped, 1 blocked, 2 purchased, 3
        // activated. Each tag gets a Text child for its label.
        TagController[] tags = new TagController[4];
        for (int i = 0; i < tags.Length; i++)
        {
            tags[i] = Child<TagController>(root, "tag" + i);
            tags[i].tagText = Child<Text>(tags[i].gameObject, "text");
        }
        system.equippedTag = tags[0];
        system.blockedTag = tags[1];
        system.purchasedTag = tags[2];
        system.activatedTag = tags[3];

        StoreCategoryController category = Child<StoreCategoryController>(root, "premium items");
        category.leftPos = Child<Transform>(root, "left pos");
        category.centerPos = Child<Transform>(root, "center pos");
        category.rightPos = Child<Transform>(root, "right pos");
        // One StoreObjectController is made for each requested premium type, in the order given,
        // with obj pointing at its own transform.
        items = new StoreObjectController[premiumItems.Length];
        for (int i = 0; i < items.Length; i++)
        {
            items[i] = Child<StoreObjectController>(category.gameObject, premiumItems[i].ToString());
            items[i].type = premiumItems[i];
            items[i].obj = items[i].transform;
        }
        category.storeObjects = items;

        // The three sub menus pair with the three menu buttons. Only index 2 holds the premium
        // category, so hitMenuButton(2) reaches these items.
        StoreSubMenuObject[] subMenus = new StoreSubMenuObject[3];
        for (int i = 0; i < subMenus.Length; i++)
        {
            subMenus[i] = Child<StoreSubMenuObject>(root, "sub menu " + i);
            StoreSubMenuController tabs = subMenus[i].gameObject.AddComponent<StoreSubMenuController>();
            tabs.buttonsImage = new[] { Child<Image>(subMenus[i].gameObject, "tab") };
            tabs.categoryController = i == 2 ? new[] { category } : new StoreCategoryController[0];
            subMenus[i].subMenuController = tabs;
        }
        menu = Child<StoreMenuController>(root, "store menu");
        menu.subMenus = subMenus;
        menu.buttonsImage = new[] { Child<Image>(root, "weapons"), Child<Image>(root, "items"), Child<Image>(root, "premium") };
        menu.panelInfoPremium = new GameObject("premium info");
        menu.panelInfoPremium.transform.SetParent(root.transform);

        // Activating root runs every Awake with the fields already set, and the frame after it
        // runs the Starts.
        root.SetActive(true);
        Engine.Frame();
        // This is the profile the store reads and grants into, so assertions on it see the
        // purchases.
        return UserProfilerLoader.instance.getUserProfile();
    }

    // Frames until the condition holds, letting the loopback request complete in real time.
    static void RunUntil(Func<bool> done, int maxFrames = 1500)
    {
        // Each pass runs one frame and sleeps 1 ms so the HTTP exchange on other threads can
        // progress. The 1500 passes bound the wait, and the final assert fails the test if the
        // condition never held.
        for (int i = 0; i < maxFrames && !done(); i++)
        {
            Engine.Frame();
            Thread.Sleep(1);
        }
        Assert.True(done(), "condition not reached");
    }

    void OpenPremiumPage()
    {
        // Button 2 is the premium tab. A LoadingCancelDialog must appear at once and disappear
        // once the connection check has answered.
        menu.hitMenuButton(2);
        Assert.NotNull(Object.FindObjectOfType<LoadingCancelDialog>());
        RunUntil(() => Object.FindObjectOfType<LoadingCancelDialog>() == null);
        Engine.Frame();
    }

    static string Term(TRANSLATABLE_TERMS term) => TranslatorFactory.getTranslater().getTerm(term);

    [Fact]
    public void J19_PremiumPageLoadsAndUnpaidPurchaseEndsCanceled()
    {
        // The server is up and nothing is marked bought, so the page loads with the product
        // unowned.
        UserProfile profile = OpenStore(server.Url, StoreObjectController.ObjectType.Gold_10000);
        long gold = profile.gold;

        OpenPremiumPage();

        Assert.Equal(StoreConnection.HAS_CONNECTION, system.getStoreConnection());
        Assert.Contains("galrora.InApp.in.app.billing", PlayerPrefs.GetString("galrora.MetaData.meta.data"));
        Assert.Null(Object.FindObjectOfType<GameDialog>());
        Assert.True(system.leftButton.interactable);   // Buy
        // "0x" means none of this product is owned.
        Assert.Equal("0x", system.centerBottomObjectText.text);

        // leftButtonAction is Buy. With no payment made, the loading dialog gives way after two
        // frames to the canceled message, and gold and purchases stay as they were.
        system.leftButtonAction();
        Assert.NotNull(Object.FindObjectOfType<LoadingGeneralDialog>());
        Engine.Frames(2);

        Assert.Null(Object.FindObjectOfType<LoadingGeneralDialog>());
        Assert.Equal(Term(TRANSLATABLE_TERMS.Your_purchase_was_canceled), Object.FindObjectOfType<GameDialog>().dialogText.text);
        Assert.Equal(gold, profile.gold);
        Assert.False(profile.getPurchasesSearcher().ContainsKey(Billing.Items.GOLD_10000));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void BoughtConsumablesAreRecordedConsumedGrantedAndAnnounced()
    {
        // The products are marked bought before the store opens, so the premium page finds and
        // processes both as it loads.
        InAppBillingService.TestMarkProductBought(Billing.Items.GOLD_10000);
        InAppBillingService.TestMarkProductBought(Billing.Items.MEDIC_KIT);
        UserProfile profile = OpenStore(server.Url, StoreObjectController.ObjectType.Gold_10000, StoreObjectController.ObjectType.Medic_Kit);
        long gold = profile.gold;

        OpenPremiumPage();

        // The gold product adds 10000 gold. The medic kit adds 5 to the count of the item named
        // after Remedio.
        Assert.Equal(gold + 10000, profile.gold);
        Assert.Equal(5, profile.getItemsSearcher()[ITEM_STORE_INFO.GET_ACTION_ITEM_NAME(StoreObjectController.ObjectType.Remedio)].count);
        foreach (string id in new[] { Billing.Items.GOLD_10000, Billing.Items.MEDIC_KIT })
        {
            UserPurchase purchase = profile.getPurchasesSearcher()[id];
            Assert.Equal(UserPurchaseState.CONSUMED, purchase.state);
            Assert.Equal(1, purchase.countConsumed);
        }
        // Each granted product leaves one unread message.
        Assert.Equal(2, MessageSystemService.countNoReadMessages());
        Assert.Equal("1x", system.centerBottomObjectText.text);
        Assert.True(system.leftButton.interactable);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void BoughtRemoveAdsIsRecordedNotConsumedAndTurnsAdsOff()
    {
        InAppBillingService.TestMarkProductBought(Billing.Items.REMOVE_ADS);
        UserProfile profile = OpenStore(server.Url, StoreObjectController.ObjectType.Remove_ADS);
        AdvertisingFactory.getInstance().reset(profile);   // as the main menu left it
        // Before the page opens, ads still run with DefaultOperations.
        Assert.IsType<DefaultOperations>(AdvertisingFactory.getInstance().getOperation());

        OpenPremiumPage();

        // Remove ads is kept as PURCHASED rather than CONSUMED, and the factory switches to
        // EmptyOperations.
        Assert.Equal(UserPurchaseState.PURCHASED, profile.getPurchasesSearcher()[Billing.Items.REMOVE_ADS].state);
        Assert.IsType<EmptyOperations>(AdvertisingFactory.getInstance().getOperation());
        Assert.Equal(1, MessageSystemService.countNoReadMessages());
        // Once owned it cannot be bought again, so Buy is disabled and the purchased tag is shown
        // instead.
        Assert.False(system.leftButton.interactable);
        Assert.True(system.purchasedTag.enabled);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void WithoutConnectionThePremiumPageSaysItsDataIsOutOfDate()
    {
        // Nothing listens at ClosedUrl, so the connection check fails and the page reports its
        // data as out of date.
        OpenStore(LoopbackServer.ClosedUrl(), StoreObjectController.ObjectType.Gold_10000);

        OpenPremiumPage();

        Assert.Equal(StoreConnection.NO_CONNECTION, system.getStoreConnection());
        Assert.Equal(Term(TRANSLATABLE_TERMS.Premium_data_outofdate), Object.FindObjectOfType<GameDialog>().dialogText.text);
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void PurchaseAwaitingConsumeShowsPurchasedTagInsteadOfBuy()
    {
        Make("profile", typeof(UserProfilerLoader));
        // The purchase is recorded with "GPA.1", and no consume step runs here, so it stays
        // waiting to be consumed.
        UserProfilerLoader.instance.getUserProfile().makePurchase(Billing.Items.GOLD_10000, "GPA.1");

        // No store scene is built: the format comes straight from the Gold_10000 manager, which
        // reads the loaded profile.
        StoreFormat.StoreFormatMenu format = new StoreManager.Gold_10000_StoreObjectManager().getFormat();

        Assert.Equal(StoreFormat.StoreFormatMenu.ButtonsType.None, format.getLeftButton());
        Assert.True(format.getEnabledPurchasedTag());
    }
}
