/*
 * Caches store product details between sessions. convertInventoryToLocal copies the title, price
 * text, currency and micro-unit price for each queried id from a store Inventory into
 * InAppBillingLocalData's dictionary keyed by productId, and saveData writes that cache through
 * SGBD. recoveryData is the entry point: it reads the stored object or creates an empty one, then
 * builds the dictionary from the serialized products list, so every member that calls
 * getProductsIndexed needs an instance obtained there. The dictionary is the working copy, and the
 * list is refreshed from it only just before saving.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Billing;

namespace InApp
{	
	public class InAppBillingProductData
	{
		public string productId;
		public string title;
		public string price_text;
		public string price_currency_code;
		/// <summary>
		/// Price in millionths of the currency unit, as the store reports it; for example, 1990000
		/// for a price of 1.99.
		/// </summary>
		public long price_micros;
		/// <summary>
		/// Set equal to price_micros when convertInventoryToLocal first creates the entry.
		/// </summary>
		public long last_price_micros;
		
		public InAppBillingProductData()
		{
			this.price_micros = 0;
			this.last_price_micros = 0;
		}
		
		/// <summary>
		/// Updates item info.
		/// </summary>
		/// <param name="title">
		/// Title.
		/// </param>
		/// <param name="price_text">
		/// Price text.
		/// </param>
		/// <param name="price_currency_code">
		/// Price currency code.
		/// </param>
		/// <param name="price_micros">
		/// Price micros.
		/// </param>
		public void update(
			string title, 
			string price_text, 
			string price_currency_code, 
			long price_micros)
		{
			if (this.last_price_micros > 0 && this.last_price_micros == this.price_micros)
			{
				this.last_price_micros = this.price_micros;
			}
			// Removes the app name in parentheses, with its leading space, wherever it appears in
			// the store title; a null title throws here.
			this.title = title.Replace(" (" + Billing.Items.APP_NAME + ")", string.Empty);
			this.price_text = price_text;
			this.price_currency_code = price_currency_code;
			this.price_micros = price_micros;
		}
		
		public void toLog()
		{
			Debug.Log(
				"InAppBillingProductData: id=" + productId 
					+ ",title=" + title 
					+ ",price_text=" + price_text
					+ ",price_currency=" + price_currency_code
					+ ",price_micros=" + price_micros
					+ ",last_price_micros=" + last_price_micros);
		}
		
		public string getPriceText(){
			return this.price_text;
		}

		public string getTitle(){
			return this.title;
		}
	}
	
	/// <summary>
	/// In App billing local data.
	/// </summary>
	public class InAppBillingLocalData : SerializeMetadata
	{
		/// <summary>
		/// Serialized form of the cache; it matches productsIndexed only after saveData has run.
		/// </summary>
		public List<InAppBillingProductData> products;			
		
		/// <summary>
		/// Lookup by productId. It stays null unless the instance came from recoveryData.
		/// </summary>
		private Dictionary<string, InAppBillingProductData> productsIndexed;
		
		public InAppBillingLocalData()
		{
			this.products = new List<InAppBillingProductData>();
		}
		
		/// <summary>
		/// Gets the products indexed.
		/// </summary>
		/// <returns>
		/// The products indexed.
		/// </returns>
		public Dictionary<string, InAppBillingProductData> getProductsIndexed()
		{
			return productsIndexed;
		}
		
		public void toLog()
		{
			Debug.Log("InAppBillingLocalData: ");
			foreach(var data in getProductsIndexed().Values)
			{
				data.toLog();
			}
		}
		
		/// <summary>
		/// Recovers the data preserving if exists.
		/// </summary>
		/// <returns>
		/// The data.
		/// </returns>
		public static InAppBillingLocalData recoveryData()
		{			
			InAppBillingLocalData localData = null;

			if (SGBD.existsKey(CATEGORY_KEYS.InApp, DataBaseKeys.IN_APP_BILLING_KEY)) 
			{
				localData = SGBD.readObject<InAppBillingLocalData>(CATEGORY_KEYS.InApp, DataBaseKeys.IN_APP_BILLING_KEY);
				// The index is rebuilt from the list on every load; Dictionary.Add throws if the
				// stored list holds two entries with the same productId.
				localData.productsIndexed = new Dictionary<string, InAppBillingProductData>();
				foreach(InAppBillingProductData data in localData.products)
				{
					localData.productsIndexed.Add(data.productId, data);
				}
			}
			else
			{
				localData = new InAppBillingLocalData();
				localData.productsIndexed = new Dictionary<string, InAppBillingProductData>();
			}
			
			return localData;
		}
		
		/// <summary>
		/// Saves the data.
		/// </summary>
		/// <param name='data'>
		/// Data.
		/// </param>
		public static void saveData(InAppBillingLocalData data)
		{
			// Rewrites the list from the dictionary, so the entries added or updated through the
			// index are the ones written.
			data.products.Clear();
			foreach(InAppBillingProductData pd in data.productsIndexed.Values)
			{
				data.products.Add(pd);		
			}

			SGBD.writeObject(data, CATEGORY_KEYS.InApp, DataBaseKeys.IN_APP_BILLING_KEY, false);
			SGBD.saveDataIncludeGoogleNoMaintenceLast();
		}	
		
		public static void convertInventoryToLocal(Inventory inv, InAppBillingLocalData local)
		{			
			if(inv != null && local != null)
			{
				// Walks all 18 ids in Billing.Items.QUERY_ITEMS; ids the inventory has no details
				// for keep whatever was cached before.
				foreach(string id in Billing.Items.QUERY_ITEMS)
				{
					SkuDetails d = inv.getSkuDetails(id);
					
					// A SkuDetails with no native object behind it is treated as no data for this
					// id and skipped.
					if((d as NativeAccess).getNativeObject() != null)
					{
						InAppBillingProductData pd;
						if(local.getProductsIndexed().ContainsKey(id))
						{
							pd = local.getProductsIndexed()[id];
							// Known id: the entry is refreshed in place, and the title goes
							// through update's app-name stripping.
							pd.update(
								d.getTitle(), 
								d.getPrice(), 
								d.getPriceCurrencyCode(),
								d.getPriceAmountMicros());
						}
						else
						{
							// New id: both price fields start at the current price. Nothing is
							// saved here; the caller must call saveData to persist.
							pd = new InAppBillingProductData();
							pd.productId = id;
							pd.title = UtilsClass.getAppBillingProductDescriptionWithoutAppName(d.getTitle());
							pd.price_text = d.getPrice();
							pd.price_micros = d.getPriceAmountMicros();
							pd.price_currency_code = d.getPriceCurrencyCode();
							pd.last_price_micros = d.getPriceAmountMicros();
							
							local.getProductsIndexed().Add(id, pd);
						}
					}
				}
			}
		}
	}
}
