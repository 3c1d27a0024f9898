// Stand-in for the in-app purchase asset's IAPManager (a billing service, not rebuilt): it lists the
// products and starts the IAPListener beside it; its store always answers unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

namespace SIS
{
    public class IAPManager : MonoBehaviour
    {
        public static event Action<string> purchaseSucceededEvent;
        public static event Action<string> purchaseFailedEvent;
        public static bool isDebug;
        public List<IAPObject> products = new List<IAPObject>();
        static IAPManager instance;

        void Awake()
        {
            instance = this;
        }

        void Start()
        {
            GetComponent<IAPListener>().Init();
        }

        public static IAPObject GetIAPObject(string id)
        {
            return instance == null ? null : instance.products.Find(product => product.id == id);
        }

        /// <summary>
        /// The store: no purchase is ever paid here.
        /// </summary>
        public static void PurchaseProduct(string id)
        {
            if (purchaseFailedEvent != null)
            {
                purchaseFailedEvent("Purchase of " + id + " failed: the store is not available.");
            }
        }
    }

    public class IAPObject
    {
        public string id;
        public ProductType type;
    }
}
