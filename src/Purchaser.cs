using System;
using UnityEngine;
using UnityEngine.Purchasing;

// Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
public class Purchaser : MonoBehaviour, IStoreListener
{

    // Product identifiers for all products capable of being purchased: "convenience" general identifiers for use with Purchasing, and their store-specific identifier 
    // counterparts for use with and outside of Unity Purchasing. Define store-specific identifiers also on each platform's publisher dashboard (iTunes Connect, Google Play Developer Console, etc.)

    // General product identifiers for the consumable, non-consumable, and subscription products.
    // Use these handles in the code to reference which product to purchase.
    public static string kProductIDConsumable = "consumable";
    public static string kProductIDNonConsumable = "nonconsumable";
    public static string kProductIDSubscription = "subscription";
    /// <summary>
    /// Each C pack's general id names the coin amount ProcessPurchase grants. For example, C1
    /// grants 6000.
    /// </summary>
    public static string kProductIDConsumableC1 = "6000.gold.coin";
    public static string kProductIDConsumableC2 = "28500.gold.coin";
    public static string kProductIDConsumableC3 = "95000.gold.coin";
    public static string kProductIDConsumableC4 = "286000.gold.coin";

    // Apple App Store-specific product identifier for the subscription product.
    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";

    // Google Play Store-specific product identifier subscription product.
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";

    public UpPanelOptions upPanelOptions;
    public Control control;
    public TextMesh textDebug;

    /// <summary>
    /// Static, so the references outlive this component and are shared by every Purchaser.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    // Use this for initialization
    void Start()
    {
        m_StoreController = null;
        m_StoreExtensionProvider = null;

        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

    /// <summary>
    /// Safe to call more than once. After the store references are set, it returns without
    /// rebuilding the configuration.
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

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        builder.AddProduct(kProductIDConsumableC1, ProductType.Consumable, new IDs(){
            { "com.selrera.kingrouteorigin.6000", AppleAppStore.Name },
            { "com.selrera.kingrouteorigin.6000", GooglePlay.Name },
        });
        // Every pack maps one store-specific id to both App Store and Google Play.
        builder.AddProduct(kProductIDConsumableC2, ProductType.Consumable, new IDs(){
            { "com.selrera.kingrouteorigin.28500", AppleAppStore.Name },
            { "com.selrera.kingrouteorigin.28500", GooglePlay.Name },
        });
        builder.AddProduct(kProductIDConsumableC3, ProductType.Consumable, new IDs(){
            { "com.selrera.kingrouteorigin.95000", AppleAppStore.Name },
            { "com.selrera.kingrouteorigin.95000", GooglePlay.Name },
        });
        builder.AddProduct(kProductIDConsumableC4, ProductType.Consumable, new IDs(){
            { "com.selrera.kingrouteorigin.286000", AppleAppStore.Name },
            { "com.selrera.kingrouteorigin.286000", GooglePlay.Name },
        });

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }


    /// <summary>
    /// Both references are assigned together in OnInitialized, so a failed setup leaves this false.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    /// <summary>
    /// Accepts 1 to 4 for packs C1 to C4. Any other value does nothing and sends no request.
    /// </summary>
    public void BuyConsumable(byte IDpurchase)
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        switch (IDpurchase)
        {
            case 1:
                BuyProductID(kProductIDConsumableC1);
                break;
            case 2:
                BuyProductID(kProductIDConsumableC2);
                break;
            case 3:
                BuyProductID(kProductIDConsumableC3);
                break;
            case 4:
                BuyProductID(kProductIDConsumableC4);
                break;
           
        }
    }

    // Купить нерасходный (не меняющейся продукт)
    public void BuyNonConsumable()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDNonConsumable);
    }

    // Купить подписку
    public void BuySubscription()
    {
        // Buy the subscription product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDSubscription);
    }

    /// <summary>
    /// textDebug must be assigned, because every branch appends to it.
    /// </summary>
    void BuyProductID(string productId)
    {
        // Если объект Purchasing был инициализирован ...
        if (IsInitialized())
        {
            // … ищем необходимый продукт.
            Product product = m_StoreController.products.WithID(productId);

            // Если продукт найден и его можно приобрести ...
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // ... покупается.
                textDebug.text += string.Format("\nPurchasing product asychronously: '{0}'", product.definition.id);
                // Only starts the purchase. Coins are granted later in ProcessPurchase.
                m_StoreController.InitiatePurchase(product);
            }
            // В противном случае ...
            else
            {
                // ... сообщаем о ситуации разработчику и сообщаем пользователю.
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                textDebug.text += "\nBuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase";
            }
        }
        // В противном случае ...
        else
        {
            // ... сообщаем о ситуации разработчику и сообщаем пользователю.
            Debug.Log("BuyProductID FAIL. Not initialized.");
            textDebug.text += "\nBuyProductID FAIL. Not initialized";
        }
    }


    // Срабатывает когда Unity IAP закончило инициализацию.
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Объекты Purchasing инициализированы.
        Debug.Log("OnInitialized: PASS");
        textDebug.text += "\nOnInitialized: PASS";

        // Сохраняем ссылки в реальных Purchasing.
        m_StoreController = controller;
        // Storing these makes IsInitialized true, so later buy calls go through.
        m_StoreExtensionProvider = extensions;
    }


    // Срабатывает когда Unity IAP закончило инициализацию, с ошибкой.
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Inform the player and log the error.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        textDebug.text += "\nOnInitializeFailed InitializationFailureReason:" + error;
    }


    // Это называется при успешной покупке.
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableC1, StringComparison.Ordinal))
        {
            // ... сообщаем, что приобретения были успешными
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            textDebug.text += string.Format("\nProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id);
            // The coins are added before saving, and SaveResources below persists the new total.
            DATA.resCoins = DATA.resCoins + 6000;
            upPanelOptions.UpdateResourse();
            // Writes a per-pack marker in which the key and the value are the same string.
            PlayerPrefs.SetString("bu60", "bu60");
            Control.PanelNow = Control.Window.CoinAddMode; control.vualeWindow.color = new Color(0, 0, 0, 0f);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableC2, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            textDebug.text += string.Format("\nProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id);
            DATA.resCoins = DATA.resCoins + 28500;
            upPanelOptions.UpdateResourse();
            // Only the C2, C3 and C4 packs call SaveAdsAccess.
            DATA.SaveAdsAccess();
            PlayerPrefs.SetString("bu285", "bu285");
            Control.PanelNow = Control.Window.CoinAddMode; control.vualeWindow.color = new Color(0, 0, 0, 0f);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableC3, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            textDebug.text += string.Format("\nProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id);
            DATA.resCoins = DATA.resCoins + 95000;
            upPanelOptions.UpdateResourse();
            DATA.SaveAdsAccess();
            PlayerPrefs.SetString("bu950", "bu950");
            Control.PanelNow = Control.Window.CoinAddMode; control.vualeWindow.color = new Color(0, 0, 0, 0f);
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumableC4, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            textDebug.text += string.Format("\nProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id);
            DATA.resCoins = DATA.resCoins + 286000;
            upPanelOptions.UpdateResourse();
            DATA.SaveAdsAccess();
            PlayerPrefs.SetString("bu2860", "bu2860");
            Control.PanelNow = Control.Window.CoinAddMode; control.vualeWindow.color = new Color(0, 0, 0, 0f);
        }       
        // Or ... an unknown product has been purchased by this user.
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            textDebug.text += string.Format("\nProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id);
            // An unknown product grants nothing, but still returns to the coin window and is still
            // marked Complete.
            Control.PanelNow = Control.Window.CoinAddMode; control.vualeWindow.color = new Color(0, 0, 0, 0f);
        }
        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        DATA.SaveResources();
        // Complete tells Unity IAP the purchase is finished and will not be delivered again. Coins
        // must therefore be granted and saved before this point.
        return PurchaseProcessingResult.Complete;
    }


    //Вызывается если покупка не удалась.
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs the store-specific id rather than the general id.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, failureReason));
        textDebug.text += string.Format("\nOnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, failureReason);
        // Every outcome returns to CoinAddMode and sets the overlay colour to zero alpha.
        Control.PanelNow = Control.Window.CoinAddMode; control.vualeWindow.color = new Color(0, 0, 0, 0f);
    }


}
