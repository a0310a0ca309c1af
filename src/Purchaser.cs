using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using System;

/// <summary>
/// Handles Unity IAP setup, buying coin packs and donations, and granting rewards after a receipt
/// check.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static, so the references are shared by every instance and a later Purchaser reuses an
    /// existing connection instead of initializing again.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    // General product identifiers for the consumable products.
    // Use these handles in the code to reference which product to purchase. Also use these values 
    // when defining the Product Identifiers on the store.
    public static string kProductIDFullCharge = "1000_coins";
    public static string kProductIDUnlimitedCharge = "11000_coins";
    /// <summary>
    /// Donation IDs double as the strings BuyDonation accepts; the identifiers here, on the store
    /// and in ProcessPurchase must stay identical.
    /// </summary>
    public static string productDonate1 = "donate1";
    public static string productDonate2 = "donate2";
    public static string productDonate3 = "donate3";
    public static string productDonate4 = "donate4";

    // get prices

    public string fullChargePrice = string.Empty;
    /// <summary>
    /// These stay empty until GetPrices runs after initialization succeeds.
    /// </summary>
    public string unlimitedChargePrice = string.Empty;
    public string donate1Price = string.Empty;
    public string donate2Price = string.Empty;
    public string donate3Price = string.Empty;
    public string donate4Price = string.Empty;


    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }
    /// <summary>
    /// Calling this before OnInitialized leaves every price empty.
    /// </summary>
    public void GetPrices()
    {

        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... stop here.
            
            return;
            
        }

        Product[] allProducts;

        // Prices are matched by position in the products collection, not by ID: index 0 fills
        // fullChargePrice and index 5 donate4Price; extra products are ignored and missing ones
        // leave their strings empty.
        allProducts = m_StoreController.products.all; // get all current products

        for(int i = 0; i < allProducts.Length; i++)
        {

            if(i == 0)
            {

                fullChargePrice = allProducts[i].metadata.localizedPriceString; // 1000 

            }
            else if(i == 1)
            {

                unlimitedChargePrice = allProducts[i].metadata.localizedPriceString; // 11k

            }
            else if (i == 2)
            {

                donate1Price = allProducts[i].metadata.localizedPriceString;

            }
            else if (i == 3)
            {

                donate2Price = allProducts[i].metadata.localizedPriceString;

            }
            else if (i == 4)
            {

                donate3Price = allProducts[i].metadata.localizedPriceString;

            }
            else if( i == 5)
            {

                donate4Price = allProducts[i].metadata.localizedPriceString;

            }

        }


    }


    /// <summary>
    /// Asynchronous; until OnInitialized runs, IsInitialized stays false and every buy, restore or
    /// price call returns without effect.
    /// </summary>
    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        

        // Add a product to sell / restore by way of its identifier.
        builder.AddProduct(kProductIDFullCharge, ProductType.Consumable);
        builder.AddProduct(kProductIDUnlimitedCharge, ProductType.Consumable);

        builder.AddProduct(productDonate1, ProductType.Consumable);
        builder.AddProduct(productDonate2, ProductType.Consumable);
        builder.AddProduct(productDonate3, ProductType.Consumable);
        builder.AddProduct(productDonate4, ProductType.Consumable);

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }


    /// <summary>
    /// Both references are set together in OnInitialized, so either alone being null means setup
    /// has not finished.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    public void BuyFullCharge()
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDFullCharge);
    }


    public void BuyUnlimitedCharge()
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDUnlimitedCharge);
    }

    /// <summary>
    /// Any string other than "donate1" to "donate4" is ignored.
    /// </summary>
    public void BuyDonation( string donationAmount)
    {

        if(donationAmount == "donate1")
        {
            BuyProductID(productDonate1);
        }
        else if (donationAmount == "donate2")
        {
            BuyProductID(productDonate2);
        }
        else if (donationAmount == "donate3")
        {
            BuyProductID(productDonate3);
        }
        else if (donationAmount == "donate4")
        {
            BuyProductID(productDonate4);
        }

    }

    /// <summary>
    /// Returns silently when the store is not ready or the product is missing or unavailable; no
    /// feedback reaches the player from here.
    /// </summary>
    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                
                m_StoreController.InitiatePurchase(product);
                

            }
            // Otherwise the product is not found or not available for purchase.
            else
            {
            }
        }
        // Otherwise Purchasing has not succeeded initializing yet.
        else
        {
        }
    }


    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... stop restoring.
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) => {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.


            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
        }
    }

    // Called when Unity IAP is ready to make purchases.
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;

    }


    /// <summary>
    /// On failure the references stay null, so purchases remain disabled; Start only retries when a
    /// new Purchaser starts.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded.
    }


    /// <summary>
    /// Returns Complete on every path, including a failed check or unknown ID, so the store treats
    /// each purchase as delivered and will not replay it.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.

        bool validPurchase = true; // Presume valid for platforms with no R.V.

        // Checks receipts against the app's Google Play and Apple tangle data and the application
        // identifier; a receipt failing those checks raises IAPSecurityException.
        var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);
        try
        {
            // On Google Play, result has a single product ID.
            // On Apple stores, receipts contain multiple products.
            var result = validator.Validate(args.purchasedProduct.receipt);
            foreach (IPurchaseReceipt productReceipt in result)
            {
            }
        }
        catch (IAPSecurityException)
        {
            UIFunctions.DoStatusBarWarning("Error purchasing content.");
            validPurchase = false;
        }

        // Rewards are granted only after the receipt passed validation.
        if (validPurchase)
        {


            // Ordinal comparison, so product IDs must match exactly, including case.
            if (String.Equals(args.purchasedProduct.definition.id, kProductIDFullCharge, StringComparison.Ordinal))
            {

                UIFunctions.DoStatusBarWarning("Successfully purchased 1,000 coins.  Thankyou.");
                // Coin amounts are fixed in code: 1000 for this pack, 11000 for the larger one.
                GameObject.Find("Coins").GetComponent<CoinsManager>().AddRemoveCoins(1000);
                PlayerPrefs.SetInt("PurchasedGreen", 1);
                
            }
            // Or ... the larger coin pack has been purchased by this user.
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDUnlimitedCharge, StringComparison.Ordinal))
            {

                GameObject.Find("Coins").GetComponent<CoinsManager>().AddRemoveCoins(11000);

                UIFunctions.DoStatusBarWarning("Successfully purchased 10,000 coins.  Thankyou.");
                PlayerPrefs.SetInt("RemovedAds", 1);
                PlayerPrefs.SetInt("PurchasedGold", 1);

            }
            // Or ... a donate product has been purchased by this user.
            else if (String.Equals(args.purchasedProduct.definition.id, productDonate1, StringComparison.Ordinal) ||
                String.Equals(args.purchasedProduct.definition.id, productDonate2, StringComparison.Ordinal) ||
                String.Equals(args.purchasedProduct.definition.id, productDonate3, StringComparison.Ordinal) ||
                String.Equals(args.purchasedProduct.definition.id, productDonate4, StringComparison.Ordinal))
            {

                // Donations grant no coins, only the two PlayerPrefs flags.
                PlayerPrefs.SetInt("RemovedAds", 1);
                PlayerPrefs.SetInt("PurchasedGold", 1);

                UIFunctions.DoStatusBarWarning("Thankyou for your donation.");
                PlayerPrefs.SetInt("RemovedAds", 1);
                PlayerPrefs.SetInt("PurchasedGold", 1);

            }
            // Or ... an unknown product has been purchased by this user.
            else { UIFunctions.DoStatusBarWarning("Error purchasing content."); }

        }

        // Return a flag indicating wither this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// Failures, including cancellation, are not reported to the player.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed.
    }
}
