/*
 * The first Awake, while no store controller is kept, registers the ids in C_PRODUCTS as
 * consumables and initializes purchasing with itself as listener. OnInitialized stores the
 * controller in a static field, which later Awakes and BuyConsumable check. BuyConsumable starts a
 * purchase only for an id the ready store knows, and otherwise prints. A completed purchase goes
 * to the subscribers of OnPurchaseConsumable; a failure is only printed.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class PurchaseManager : MonoBehaviour, IStoreListener
{
    private static IStoreController m_StoreController;
    // The ids mani_ril_plus credits.
    public string[] C_PRODUCTS = { "150", "350", "550" };
    public static event Action<PurchaseEventArgs> OnPurchaseConsumable;

    void Awake()
    {
        if (m_StoreController == null)
        {
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            foreach (string id in C_PRODUCTS)
            {
                builder.AddProduct(id, ProductType.Consumable);
            }
            UnityPurchasing.Initialize(this, builder);
        }
    }

    public void BuyConsumable(string id)
    {
        Product product = m_StoreController == null ? null : m_StoreController.products.WithID(id);
        if (product != null)
        {
            m_StoreController.InitiatePurchase(product);
        }
        else
        {
            print("purchase " + id + " failed: not available");
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (OnPurchaseConsumable != null)
        {
            OnPurchaseConsumable(args);
        }
        // Complete tells the store the purchase is settled, even when no subscriber handled it.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        print("purchase " + product.definition.id + " failed: " + failureReason);
    }
}
