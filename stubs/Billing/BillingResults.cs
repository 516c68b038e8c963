// Stand-in for the in-app billing plugin's results and store data (BGS*, Inventory, Purchase, SkuDetails): plain.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public interface NativeAccess
{
    object getNativeObject();
}

public class BGSQuery
{
    readonly int responseCode;
    readonly Inventory inventory;

    internal BGSQuery(int responseCode, Inventory inventory)
    {
        this.responseCode = responseCode;
        this.inventory = inventory;
    }

    public bool validResponse() => responseCode == InAppBillingService.BILLING_RESPONSE_RESULT_OK;
    public Inventory getInventory() => inventory;
    public override string ToString() => "BGSQuery(response=" + responseCode + ")";
}

public class BGSPurchase
{
    readonly int responseCode;
    readonly string productId;
    readonly Purchase purchase;

    internal BGSPurchase(int responseCode, string productId, Purchase purchase)
    {
        this.responseCode = responseCode;
        this.productId = productId;
        this.purchase = purchase;
    }

    public bool validResponse() => responseCode == InAppBillingService.BILLING_RESPONSE_RESULT_OK && purchase != null;
    public int getResponseCode() => responseCode;
    public string getProductId() => productId;
    public Purchase getPurchase() => purchase;
}

public class BGSConsume
{
    readonly int responseCode;
    readonly Purchase purchase;

    internal BGSConsume(int responseCode, Purchase purchase)
    {
        this.responseCode = responseCode;
        this.purchase = purchase;
    }

    public bool validResponse() => responseCode == InAppBillingService.BILLING_RESPONSE_RESULT_OK;
    public int getResponseCode() => responseCode;
    public Purchase getPurchaseAfterConsume() => purchase;
}

public class Purchase
{
    public const int PURCHASE_STATE_PURCHASED = 0;

    readonly string sku, orderId, originalJson;
    readonly int purchaseState;

    internal Purchase(string sku, string orderId, int purchaseState, long purchaseTime, string token)
    {
        this.sku = sku;
        this.orderId = orderId;
        this.purchaseState = purchaseState;
        originalJson = "{\"orderId\":\"" + orderId + "\",\"productId\":\"" + sku + "\",\"purchaseTime\":" + purchaseTime
            + ",\"purchaseState\":" + purchaseState + ",\"purchaseToken\":\"" + token + "\"}";
    }

    public string getSku() => sku;
    public string getOrderId() => orderId;
    public int getPurchaseState() => purchaseState;
    public string getOriginalJson() => originalJson;
}

// A product's store listing; the stand-in store lists none, so its native object is null.
public class SkuDetails : NativeAccess
{
    public object getNativeObject() => null;
    public string getTitle() => null;
    public string getPrice() => null;
    public string getPriceCurrencyCode() => null;
    public long getPriceAmountMicros() => 0;
}

public class Inventory
{
    readonly Dictionary<string, Purchase> purchases;

    internal Inventory(Dictionary<string, Purchase> purchases) { this.purchases = purchases; }

    public bool hasPurchase(string sku) => sku != null && purchases.ContainsKey(sku);
    public Purchase getPurchase(string sku) => hasPurchase(sku) ? purchases[sku] : null;
    public bool hasDetails(string sku) => false;
    public SkuDetails getSkuDetails(string sku) => new SkuDetails();

    public void toLog()
    {
        StringBuilder log = new StringBuilder("Inventory: " + purchases.Count + " purchase(s)");
        foreach (Purchase p in purchases.Values) log.Append("\n  ").Append(p.getOriginalJson());
        Debug.Log(log.ToString());
    }
}
