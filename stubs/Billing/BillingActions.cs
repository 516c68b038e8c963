// Stand-in for the in-app billing plugin's actions and listeners: plain.
using System.Collections.Generic;

public interface IBillingAction
{
}

// What the service runs: the store's answer for one action, then its listener's notify.
internal interface IBillingStep
{
    void Run(Dictionary<string, Purchase> owned);
}

public interface QueryBillingListener
{
    void notify(BGSQuery query);
}

public interface PurchaseBillingListener
{
    void notify(BGSPurchase purchase);
}

public interface ConsumeBillingListener
{
    void notify(BGSConsume consume);
}

public class QueryBillingAction : IBillingAction, IBillingStep
{
    readonly string[] skus;
    readonly QueryBillingListener listener;

    public QueryBillingAction(QueryBillingListener listener) : this(null, listener) { }

    public QueryBillingAction(string[] skus, QueryBillingListener listener)
    {
        this.skus = skus;
        this.listener = listener;
    }

    // Lists every product the account owns; the stand-in store has no product details to give.
    void IBillingStep.Run(Dictionary<string, Purchase> owned)
    {
        listener?.notify(new BGSQuery(InAppBillingService.BILLING_RESPONSE_RESULT_OK, new Inventory(new Dictionary<string, Purchase>(owned))));
    }
}

public class PurchaseBillingAction : IBillingAction, IBillingStep
{
    readonly string sku;
    readonly PurchaseBillingListener listener;

    public PurchaseBillingAction(string sku, PurchaseBillingListener listener)
    {
        this.sku = sku;
        this.listener = listener;
    }

    // Nobody pays here: the flow comes back cancelled, or "already owned" for an owned product.
    void IBillingStep.Run(Dictionary<string, Purchase> owned)
    {
        int code = sku != null && owned.ContainsKey(sku)
            ? InAppBillingService.BILLING_RESPONSE_RESULT_ITEM_ALREADY_OWNED
            : InAppBillingService.BILLING_RESPONSE_RESULT_USER_CANCELED;
        listener?.notify(new BGSPurchase(code, sku, null));
    }
}

public class ConsumeBillingAction : IBillingAction, IBillingStep
{
    readonly Purchase purchase;
    readonly ConsumeBillingListener listener;

    public ConsumeBillingAction(Purchase purchase, ConsumeBillingListener listener)
    {
        this.purchase = purchase;
        this.listener = listener;
    }

    // Succeeds once for an owned purchase, which the account then no longer owns.
    void IBillingStep.Run(Dictionary<string, Purchase> owned)
    {
        bool ours = purchase != null && owned.TryGetValue(purchase.getSku(), out Purchase p) && p.getOrderId() == purchase.getOrderId();
        if (ours) owned.Remove(purchase.getSku());
        listener?.notify(new BGSConsume(ours ? InAppBillingService.BILLING_RESPONSE_RESULT_OK : InAppBillingService.BILLING_RESPONSE_RESULT_ITEM_NOT_OWNED, purchase));
    }
}
