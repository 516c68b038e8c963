/*
 * Drives in-app billing calls from UI buttons and logs each result. The click methods read product
 * ids from the input field and queue billing actions on the passed InAppBillingService with this
 * object as listener, and the matching notify overload receives the outcome. The inventory from a
 * query is kept so that clickConsume can find the purchase to consume, so a query must finish
 * before a consume is attempted.
 */
using UnityEngine;
using System;

public class GeneralTests:MonoBehaviour,QueryBillingListener, ConsumeBillingListener, PurchaseBillingListener
{
    private BGSPurchase purchase;
    private Inventory inventory;
    public UnityEngine.UI.InputField field;
    // Use this for initialization
    void Start ()
    {

    }
	
    // Update is called once per frame
    void Update ()
    {
		
    }

    public void notify (BGSPurchase purchase)
    {
        this.purchase = purchase;
        Debug.LogError ("GeneralTests--> PURCHASE FINALIZADA=" + purchase.getProductId ());
        if (purchase.validResponse ()) {
            Debug.LogError ("GeneralTests--> PURCHASE VALIDA");
        } else {
            Debug.LogError ("GeneralTests--> PURCHASE INVALIDA");
        }
    }

    public void notify (BGSQuery query)
    {
        // Kept for clickConsume and replaced by each query result.
        this.inventory = query.getInventory ();
        Debug.LogError ("GeneralTests--> QUERY FINALIZADA=" + query.ToString ());
        this.inventory.toLog ();
        if (query.validResponse ()) {
            Debug.LogError ("GeneralTests--> QUERY VALIDA");
        } else {
            Debug.LogError ("GeneralTests--> QUERY INVALIDA");
        }
    }

    public void notify (BGSConsume consume)
    {
        Debug.LogError ("GeneralTests--> CONSUMO FINALIZADO=" + consume.getResponseCode ());
        // getPurchaseAfterConsume can return null, so its JSON is logged only when present.
        if (consume.getPurchaseAfterConsume () != null) {
            Debug.LogError ("GeneralTests--> PURCHASE CONSUMIDA=" + consume.getPurchaseAfterConsume ().getOriginalJson ());
        }
        if (consume.validResponse ()) {
            Debug.LogError ("GeneralTests--> CONSUMO VALIDA");
        } else {
            Debug.LogError ("GeneralTests--> CONSUMO INVALIDA");
        }
    }

    public void clickPurchase (InAppBillingService s)
    {
        var product = field.text.Trim ();
        if (product.Length > 0) {
            // Cleared so that the field holds only this purchase's result once notify runs.
            this.purchase = null;
            Debug.LogError ("GeneralTests--> NOVA PURCHASE PARA=" + product);
            s.addAction (new PurchaseBillingAction (product, this));
        }
    }

    public void clickQuery (InAppBillingService s)
    {
        var products = field.text.Trim ();
        // Cleared before queuing; it is set again when notify receives the query.
        this.inventory = null;
        if (products.Length > 0) {
            Debug.LogError ("GeneralTests--> NOVA QUERY PARA=" + products);
            // A comma-separated field queries those products; the parts are not trimmed, so "a, b"
            // yields "a" and " b", and an empty field queries all products.
            s.addAction (new QueryBillingAction (products.Split (','), this));
        } else {
            Debug.LogError ("GeneralTests--> NOVA QUERY PARA=TODOS");
            s.addAction (new QueryBillingAction (this));
        }
    }

    public void clickConsume (InAppBillingService s)
    {
        var product = field.text.Trim ();
        Debug.LogError ("GeneralTests--> CONSUMO=" + product);
        // Both hasPurchase and a non-null getPurchase must hold before the consume is queued.
        if (this.inventory.hasPurchase (product)) {
            Purchase p = this.inventory.getPurchase (product);
            if (p != null) {
                Debug.LogError ("GeneralTests--> CONSUMO PURCHASE=" + p.getOriginalJson ());
                s.addAction (new ConsumeBillingAction (p, this));
            } else {
                Debug.LogError ("GeneralTests--> CONSUMO PURCHASE NAO ENCONTRADO NO MAPA");
            }

        } else {
            Debug.LogError ("GeneralTests--> CONSUMO NAO ENCONTRADO PARA=" + product);
        }
    }
}
