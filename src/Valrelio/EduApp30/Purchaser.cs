using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using System.Security.Cryptography.X509Certificates;


namespace Valrelio.EduApp30
{
    /// <summary>
    /// Persists across scenes and holds the store controller in static fields, so one
    /// initialization serves every later instance.
    /// </summary>
    public class Purchaser : MonoBehaviour, IStoreListener
    {
        public const string prefKeyAddPackBadge = "prefKeyAddPackBadge";
        /// <summary>
        /// These are the general IDs and also the PlayerPrefs keys for each pack's unlock state;
        /// the store-specific IDs are these with a platform prefix added.
        /// </summary>
        public static string kProductIDComboPack = "combopack";
        public static string kProductIDNoadsPack = "noadspack";
        public static string kProductIDTrickPack = "trickpack";

        private const string iOSPrefix = "com.valrelio.EduApp30.";
        private const string AndroidPrefix = "com.valrelio.android.eduapp30.";

        private static IStoreController m_StoreController;          // The Unity Purchasing system.
        private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

        private List<string> packProductIds;

        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
            packProductIds = new List<string>();
            packProductIds.Add(kProductIDComboPack);
            packProductIds.Add(kProductIDNoadsPack);
            packProductIds.Add(kProductIDTrickPack);
        }

        // Use this for initialization
        void Start()
        {
            // With no network at startup, initialization is skipped here and must be started later
            // by calling InitializePurchasing.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                return;
            }
            //初回起動時
            if (m_StoreController == null)
            {
                InitializePurchasing();
            }
        }

        public void InitializePurchasing()
        {
            // If we have already connected to Purchasing ...
            if (IsInitialized())
            {
                // ... we are done here.
                return;
            }

            // Create a builder, first passing in a suite of Unity provided stores.
            ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            string str_dummy_key_for_placing_after_build = Convert.ToBase64String(GooglePlayTangle.Data());
            builder.Configure<IGooglePlayConfiguration>().SetPublicKey(str_dummy_key_for_placing_after_build);

            // Add a product to sell / restore by way of its identifier, associating the general identifier
            // with its store-specific identifiers.
            foreach (string productId in packProductIds) {
                // All packs are non-consumable, so the store keeps ownership and can redeliver it
                // through ProcessPurchase on restore.
                builder.AddProduct(productId, ProductType.NonConsumable, new IDs() { { iOSPrefix + productId, AppleAppStore.Name }, { AndroidPrefix + productId, GooglePlay.Name } });
            }

            // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration
            // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }

        public bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }

        /// <summary>
        /// Failures here only log; the UI gets no OnBuyFailure callback from this method.
        /// </summary>
        public void BuyProductID(string productId)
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
                    MyDebug.Log(string.Format("Purchaser|Purchasing product asychronously: '{0}'", product.definition.id));

                    // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                    // asynchronously.
                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    MyDebug.Log("Purchaser|BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet
                MyDebug.Log("Purchaser|BuyProductID FAIL. Not initialized.");
            }
        }

        /// <summary>
        /// Returns null when the store is not ready or the product is unavailable, so callers must
        /// handle a missing price string.
        /// </summary>
        public string GetPrice(string productId)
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
                    return product.metadata.localizedPriceString;
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    MyDebug.Log("Purchaser|GetPrice: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet
                MyDebug.Log("Purchaser|GetPrice FAIL. Not initialized.");
            }

            return null;
        }

        /// <summary>
        /// Returns 0 on failure, which cannot be told apart from a real zero price.
        /// </summary>
        public decimal GetPriceDecimal(string productId)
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
                    return product.metadata.localizedPrice;
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    MyDebug.Log("Purchaser|GetPrice: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet
                MyDebug.Log("Purchaser|GetPrice FAIL. Not initialized.");
            }

            return new decimal(0);
        }

        //
        // --- IStoreListener
        //

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            MyDebug.Log("Purchaser|OnInitialized: PASS");

            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions;

            // The UI is reached by object name and SendMessage, so renaming the MyUI object or its
            // handler methods silently breaks these notifications.
            GameObject shopObj = GameObject.Find("MyUI");
            if (shopObj != null)
            {
                shopObj.SendMessage("OnIAPReady", SendMessageOptions.DontRequireReceiver);
            }
        }

        /// <summary>
        /// Initializeに失敗した
        /// </summary>
        /// <param name="error"></param>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
            MyDebug.Log("Purchaser|OnInitializeFailed InitializationFailureReason:" + error);
        }


        /// <summary>
        /// Called for new purchases and for restored ones; the receipt is checked locally against
        /// the tangle data before any unlock is granted.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            bool validPurchase = true;

            bool bGooglePlayCancelled = false;  //GooglePlayでキャンセルした
            bool bGooglePlayRefunded = false;   //GooglePlayで返金した

            var validator = new CrossPlatformValidator(GooglePlayTangle.Data(),
                AppleTangle.Data(), Application.bundleIdentifier);

            try
            {
                IPurchaseReceipt[] result = validator.Validate(args.purchasedProduct.receipt);
                MyDebug.Log("Receipt is valid. Contents:");
                foreach (IPurchaseReceipt productReceipt in result)
                {
                    MyDebug.Log(productReceipt.productID);
                    MyDebug.Log(productReceipt.purchaseDate);
                    MyDebug.Log(productReceipt.transactionID);

                    GooglePlayReceipt google = productReceipt as GooglePlayReceipt;
                    if (null != google)
                    {
                        MyDebug.Log(google.transactionID);
                        MyDebug.Log(google.purchaseState);
                        MyDebug.Log(google.purchaseToken);

                        // Only the state of Google Play receipts is read; Apple receipts are
                        // logged but never mark a cancel or refund.
                        if (google.purchaseState == GooglePurchaseState.Cancelled)
                        {
                            bGooglePlayCancelled = true;
                        }
                        else if (google.purchaseState == GooglePurchaseState.Refunded)
                        {
                            bGooglePlayRefunded = true;
                        }
                    }

                    AppleInAppPurchaseReceipt apple = productReceipt as AppleInAppPurchaseReceipt;
                    if (null != apple)
                    {
                        MyDebug.Log(apple.originalTransactionIdentifier);
                        MyDebug.Log(apple.subscriptionExpirationDate);
                        MyDebug.Log(apple.cancellationDate);
                        MyDebug.Log(apple.quantity);
                    }
                }
            }
            catch (IAPSecurityException)
            {
                // A receipt that fails validation unlocks nothing but is still completed below, so
                // the store will not redeliver it.
                MyDebug.Log("Invalid receipt, not unlocking content");
                validPurchase = false;
            }

            if (validPurchase)
            {
                string productId = args.purchasedProduct.definition.id;
                if (packProductIds.Contains(productId))
                {
                    // The purchase was a success! We have established that the Product ID is valid and that
                    // the receipt details check out against the store catalogue.
                    // - Unlock content / award currency
                    MyDebug.Log(string.Format("Purchaser|ProcessPurchase: PASS. Product: '{0}'", productId));
                    purchasePack(productId, bGooglePlayRefunded, bGooglePlayCancelled); //購入or復元処理
                }
                else
                {
                    // The product identifier in the purchase event was not recognized. It does not match any of our
                    // expected product identifiers, as passed to UnityPurchasing.Initialize earlier. Therefore, the
                    // validity of the product definition and its receipt cannot be established.
                    MyDebug.Log(string.Format("Purchaser|ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));

                    //Buyリトライ可能モードへ移行する
                    GameObject shopObj = GameObject.Find("MyUI");
                    if (shopObj != null)
                    {
                        shopObj.SendMessage("OnBuyFailure", SendMessageOptions.DontRequireReceiver);
                    }
                }
            }

            // 常にこれを返す
            return PurchaseProcessingResult.Complete;
        }

        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            MyDebug.Log(string.Format("Purchaser|OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));

            //Buyリトライ可能モードへ移行する
            GameObject shopObj = GameObject.Find("MyUI");
            if (shopObj != null)
            {
                shopObj.SendMessage("OnBuyFailure", SendMessageOptions.DontRequireReceiver);
            }
        }

        /// <summary>
        /// Refunds relock the pack by writing 0; a cancel changes nothing, leaving any earlier
        /// unlock in place.
        /// </summary>
        public void purchasePack(string productId, bool isRefunded, bool isCancel)
        {
            if (isRefunded)
            {
                //返金済みの場合はアドオンパックをロック
                PlayerPrefs.SetInt(productId, 0);
                PlayerPrefs.Save();
            }
            else
            {
                //キャンセル済みの場合は何もしない
                if (isCancel)
                {
                    return;
                }

                bool bLockToUnLock = false;
                // Only a first unlock, from a stored 0 or missing key, sends LockToUnLock;
                // restoring an already unlocked pack skips it.
                if (PlayerPrefs.GetInt(productId, 0) == 0)
                {
                    bLockToUnLock = true;
                }

                //返金していない場合はアドオンパックをアンロック
                PlayerPrefs.SetInt(productId, Define.prefValueUnlockInt);
                PlayerPrefs.Save();

                GameObject shopObj = GameObject.Find("MyUI");

                if (shopObj != null)
                {
                    // Combo and trick packs recompute the usable piece sets; the no-ads pack only
                    // notifies the UI.
                    if (productId == kProductIDComboPack)
                    {
                        // ゲームワールド内で利用できるギミックを設定
                        GimmickSetDefine.Instance.setUsableGimmickSetParams();

                        if (bLockToUnLock)
                        {
                            shopObj.SendMessage("LockToUnLock", SendMessageOptions.DontRequireReceiver);
                        }
                        shopObj.SendMessage("OnBuyComboPackSuccess", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (productId == kProductIDNoadsPack)
                    {
                        if (bLockToUnLock)
                        {
                            shopObj.SendMessage("LockToUnLock", SendMessageOptions.DontRequireReceiver);
                        }
                        shopObj.SendMessage("OnBuyNoadsPackSuccess", SendMessageOptions.DontRequireReceiver);
                    }
                    else if (productId == kProductIDTrickPack)
                    {
                        // ゲームワールド内で利用できるギミックを設定
                        GimmickSetDefine.Instance.setUsableGimmickSetParams();

                        if (bLockToUnLock)
                        {
                            shopObj.SendMessage("LockToUnLock", SendMessageOptions.DontRequireReceiver);
                        }
                        shopObj.SendMessage("OnBuyTrickPackSuccess", SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
        }

        public void actionRestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
                MyDebug.Log("Purchaser|RestorePurchases FAIL. Not initialized.");

                //Buyリトライ可能モードへ移行する
                GameObject shopObj = GameObject.Find("MyUI");
                if (shopObj != null)
                {
                    shopObj.SendMessage("OnBuyFailure", SendMessageOptions.DontRequireReceiver);
                }

                return;
            }


            // Restore runs only on Apple platforms; elsewhere owned products come back through
            // ProcessPurchase during initialization.
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                MyDebug.Log("Purchaser|RestorePurchases started ...");

                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();

                // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
                // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
                apple.RestoreTransactions((result) => {
                    // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                    // no purchases are available to be restored.
                    MyDebug.Log("Purchaser|RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            // Otherwise ...
            else
            {
                // We are not running on an Apple device. No work is necessary to restore purchases.
                MyDebug.Log("Purchaser|RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }
    }
}
