/*
 * Registers the game's store products with Unity IAP and turns completed purchases into saved
 * progress. Start keeps the object across scene loads and starts initialization once.
 * OnInitialized stores the controller and extension provider in static fields, and only after that
 * do the Buy methods reach InitiatePurchase. The store answers later through ProcessPurchase,
 * which writes coins, ad removal or unlocks to PlayerPrefs, or through OnPurchaseFailed, which
 * only logs.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;



public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// These fields are static, so a Purchaser created in a later scene sees the controller set by
    /// the first one and skips initialization.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// These ids are sent as-is to AddProduct and compared ordinally in ProcessPurchase, so they
    /// must match the product ids configured in the store.
    /// </summary>
    public static string PRODUCT_NOADS = "noads";
    public static string PRODUCT_10K = "10k"; 
    public static string PRODUCT_25K = "25k"; 
    public static string PRODUCT_70K = "70k"; 
    public static string PRODUCT_200K = "200k";
    public static string PRODUCT_500K = "500k"; 
    public static string PRODUCT_1000K = "1000k";
    public static string PRODUCT_UNLOCKALL = "unlockall";
    public static string PRODUCT_500K_OFFER= "500koffer";
    public static string PRODUCT_70K_OFFER = "70koffer";
    public static Purchaser instance;

    void Start()
    {
        DontDestroyOnLoad(gameObject);
        instance = this;
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }



    public void InitializePurchasing()
    {
        // Returns early once OnInitialized has set both static fields.
        if (IsInitialized())
        {
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
    
        // Only the ad removal is non-consumable, so the store keeps ownership of it. Every coin
        // pack and the unlock-all product is consumable and can be bought repeatedly.
        builder.AddProduct(PRODUCT_NOADS, ProductType.NonConsumable);
        builder.AddProduct(PRODUCT_10K, ProductType.Consumable);
        builder.AddProduct(PRODUCT_25K, ProductType.Consumable);
        builder.AddProduct(PRODUCT_70K, ProductType.Consumable);
        builder.AddProduct(PRODUCT_200K, ProductType.Consumable);
        builder.AddProduct(PRODUCT_500K, ProductType.Consumable);
        builder.AddProduct(PRODUCT_1000K, ProductType.Consumable);
        builder.AddProduct(PRODUCT_UNLOCKALL, ProductType.Consumable);
        builder.AddProduct(PRODUCT_500K_OFFER, ProductType.Consumable);
        builder.AddProduct(PRODUCT_70K_OFFER, ProductType.Consumable);

        // Initialization is asynchronous: the result arrives later in OnInitialized or
        // OnInitializeFailed. Until then, every purchase call logs "Not initialized".
        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyNoads()
    { 
        BuyProductID(PRODUCT_NOADS);
    }

    public void Buy10k()
    { 
        BuyProductID(PRODUCT_10K);
    }

    public void Buy25k()
    { 
        BuyProductID(PRODUCT_25K);
    }

    public void Buy70k()
    { 
        BuyProductID(PRODUCT_70K);
    }

    public void Buy200k()
    { 
        BuyProductID(PRODUCT_200K);
    }

    public void Buy500k()
    { 
        BuyProductID(PRODUCT_500K);
    }

    public void Buy1000k()
    { 
        BuyProductID(PRODUCT_1000K);
    }

    public void BuyUnlockall()
    { 
        BuyProductID(PRODUCT_UNLOCKALL);
    }

    public void Buy70kOffer()
    {
        BuyProductID(PRODUCT_70K_OFFER);
    }

    public void Buy500kOffer()
    {
        BuyProductID(PRODUCT_500K_OFFER);
    }

    /// <summary>
    /// Shared by all Buy methods.
    /// </summary>
    void BuyProductID(string productId)
    {
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);

            // WithID yields null for an id the store does not know, and an unavailable product is
            // refused as well; both cases only log.
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // The outcome arrives later through ProcessPurchase or OnPurchaseFailed, not from
                // this call.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }
    }


    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Only logs, so the static fields stay null and later Buy calls keep failing with "Not
        // initialized".
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Ids are compared ordinally, so case must match exactly.
        if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_NOADS, StringComparison.Ordinal))
        {
              Debug.Log("NoAds>>> purchase successful....");

                PlayerPrefs.SetInt(GameEnum.NoAdsDone, 1);
        }
  
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_10K, StringComparison.Ordinal))
        {
            Debug.Log("10k successful");
            // Adds the pack amount to the stored coin balance; for example, 500 coins become 10500
            // after the 10k pack.
            PlayerPrefs.SetInt(GameEnum.AvlblCoins, PlayerPrefs.GetInt(GameEnum.AvlblCoins) + 10000);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_25K, StringComparison.Ordinal))
        {
            Debug.Log("25k successful");
            PlayerPrefs.SetInt(GameEnum.AvlblCoins, PlayerPrefs.GetInt(GameEnum.AvlblCoins) + 25000);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_70K, StringComparison.Ordinal))
        {
            Debug.Log("70k successful");
            PlayerPrefs.SetInt(GameEnum.AvlblCoins, PlayerPrefs.GetInt(GameEnum.AvlblCoins) + 70000);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_200K, StringComparison.Ordinal))
        {
            Debug.Log("200k successful");
            PlayerPrefs.SetInt(GameEnum.AvlblCoins, PlayerPrefs.GetInt(GameEnum.AvlblCoins) + 200000);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_500K, StringComparison.Ordinal))
        {
            Debug.Log("500k successful");
            PlayerPrefs.SetInt(GameEnum.AvlblCoins, PlayerPrefs.GetInt(GameEnum.AvlblCoins) + 500000);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_1000K, StringComparison.Ordinal))
        {
            Debug.Log("1000k successful");
            PlayerPrefs.SetInt(GameEnum.AvlblCoins, PlayerPrefs.GetInt(GameEnum.AvlblCoins) + 1000000);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_UNLOCKALL, StringComparison.Ordinal))
        {
            Debug.Log("Unlockall successful");
            // Unlock all writes a fixed unlocked level of 30 and a flag for all equipment,
            // replacing the current values rather than adding to them.
            PlayerPrefs.SetInt(GameEnum.UnlockLevel, 30);
            PlayerPrefs.SetInt(GameEnum.UnlockAllEquip, 1);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_70K_OFFER, StringComparison.Ordinal))
        {
            Debug.Log("70k offer successful");
            // Offer packs credit the same amounts as their regular counterparts: 70000 here and
            // 500000 below.
            PlayerPrefs.SetInt(GameEnum.AvlblCoins, PlayerPrefs.GetInt(GameEnum.AvlblCoins) + 70000);

        }
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_500K_OFFER, StringComparison.Ordinal))
        {
            Debug.Log("500k offer successful");
            PlayerPrefs.SetInt(GameEnum.AvlblCoins, PlayerPrefs.GetInt(GameEnum.AvlblCoins) + 500000);

        }
        else 
        {
            Debug.Log("ProcessPurchase: FAIL. Unrecognized product: ");
        }
        // Complete is returned for every product, recognized or not, which tells Unity IAP the
        // transaction is finished so it is not delivered again.
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs the store-specific id, which may differ from the ids defined above.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
