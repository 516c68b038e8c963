// Stand-in for the in-app billing plugin's InAppBillingService: runs queued actions against a store where nothing is paid.
using System;
using System.Collections.Generic;
using UnityEngine;

public class InAppBillingService : MonoBehaviour
{
    public const int BILLING_RESPONSE_RESULT_OK = 0;
    public const int BILLING_RESPONSE_RESULT_USER_CANCELED = 1;
    public const int BILLING_RESPONSE_RESULT_ITEM_ALREADY_OWNED = 7;
    public const int BILLING_RESPONSE_RESULT_ITEM_NOT_OWNED = 8;

    // The account's owned products, by sku: only TestMarkProductBought adds to it.
    static readonly Dictionary<string, Purchase> owned = new Dictionary<string, Purchase>();

    static InAppBillingService() { Engine.RegisterReset(() => owned.Clear()); }

    // Test hook, for tests only: the account now owns the product, as if paid for elsewhere. Nothing
    // in the game, the example or a setting calls it.
    public static void TestMarkProductBought(string sku)
    {
        if (string.IsNullOrEmpty(sku) || owned.ContainsKey(sku)) return;
        string order = "GPA." + Guid.NewGuid().ToString("N").Substring(0, 20);
        owned[sku] = new Purchase(sku, order, Purchase.PURCHASE_STATE_PURCHASED,
            DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), Guid.NewGuid().ToString("N"));
    }

    readonly Queue<IBillingAction> queue = new Queue<IBillingAction>();
    bool running;

    public void addAction(IBillingAction action)
    {
        if (action != null) queue.Enqueue(action);
    }

    public void startService() => running = true;

    public bool isRunning() => running;

    public bool hasQueueExecution() => queue.Count > 0;

    void Update()
    {
        if (!running || queue.Count == 0) return;
        IBillingAction action = queue.Dequeue();
        ((IBillingStep)action).Run(owned);
    }
}
