// Stand-in for the in-app purchase asset's ShopManager (a billing service's shop, not rebuilt): it
// finds the shop's items and shows the shop's messages.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace SIS
{
    public class ShopManager : MonoBehaviour
    {
        public static event Action<string> itemSelectedEvent;
        public static event Action<string> itemDeselectedEvent;
        public IAPItem[] items = new IAPItem[0];
        public Text message;
        static ShopManager instance;

        void Awake()
        {
            instance = this;
        }

        public static ShopManager GetInstance()
        {
            return instance == null ? null : instance;
        }

        public static IAPItem GetIAPItem(string id)
        {
            return Array.Find(instance.items, item => item.productId == id);
        }

        public static void ShowMessage(string text)
        {
            instance.message.text = text;
        }
    }
}
