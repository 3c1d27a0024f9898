using UnityEngine;
using UnityEngine.Purchasing;

namespace SIS
{
    /// <summary>
    /// Nothing here runs until Init is called. Calling Init twice subscribes each handler twice, so
    /// one purchase would add its diamonds twice.
    /// </summary>
    public class IAPListener :  MonoBehaviour
    {
        void start()
        {
           
        }

        /// <summary>
        /// Inicilized the purchase listener that will update the available goods.
        /// </summary>
        public void Init()
        {
            //Sucsessfull purchase: called every time when user made a successful purchase.
            IAPManager.purchaseSucceededEvent += HandleSuccessfulPurchase;
            //Failed purchase: called every time when user made a failed purchase or cancelation.
            IAPManager.purchaseFailedEvent += HandleFailedPurchase;

            //Selected item: called every time user selects a new item in the shop.
            ShopManager.itemSelectedEvent += HandleSelectedItem;
            //Deselected item: called every time user deselects active item in the shop.
            ShopManager.itemDeselectedEvent += HandleDeselectedItem;
        }
	
        /// <summary>
        /// Sucsessfull purchase: called every time when user made a successful purchase.
        /// Here we add rewards for each product ID or enable the features in the game that were paid for.
        /// </summary>
        /// <param name="id">Product ID</param>
        public void HandleSuccessfulPurchase(string id)
        {
            if (IAPManager.isDebug)
            {
                Debug.Log("HandleSuccessfulPurchase: " + id);
            }
            //We get IAP item to have acess to the current state (active/inactive) and update UI
            IAPObject iap = IAPManager.GetIAPObject(id);
            IAPItem iapItem = null;
            // The shop instance is checked first. A purchase that completes with no shop present
            // still grants diamonds; only the owned-state update and the message are skipped.
            if (ShopManager.GetInstance() != null)
            {
                iapItem = ShopManager.GetIAPItem(id);
            }
            //If IAP item is not null and it is not consumable then we set it's state to Owned
            if (iapItem != null && iap != null && iap.type != ProductType.Consumable)
            {
                iapItem.Purchased(true);
            }
            // Only these four IDs change the balance. Any other ID adds nothing and shows no
            // message.
            switch (id)
            {
                 case "100_diamond":
                     // The saved balance is read, increased and written back, e.g. 50 becomes 550
                     // after "500_diamond".
                     ZPlayerPrefs.SetInt("count2pref", ZPlayerPrefs.GetInt("count2pref") + 100);
                    ShowMessage("100 diamonds were added to your balance!");
                    break;
                 case "500_diamond":
                    ZPlayerPrefs.SetInt("count2pref", ZPlayerPrefs.GetInt("count2pref") + 500);
                    ShowMessage("500 diamonds were added to your balance!");
                    break;
                 case "1200_diamond":
                    ZPlayerPrefs.SetInt("count2pref", ZPlayerPrefs.GetInt("count2pref") + 1200);
                    ShowMessage("1200 diamonds were added to your balance!");
                    break;
                 case "2800_diamond":
                    ZPlayerPrefs.SetInt("count2pref", ZPlayerPrefs.GetInt("count2pref") + 2800);
                    ShowMessage("2800 diamonds were added to your balance!");
                    break;
            }
        }

        /// <summary>
        /// The message is dropped when no shop instance exists.
        /// </summary>
        private void ShowMessage(string text)
        {
            if (ShopManager.GetInstance() != null)
            {
                ShopManager.ShowMessage(text);
            }       
        }

        /// <summary>
        /// The error text is shown to the user unchanged.
        /// </summary>
        void HandleFailedPurchase(string error)
        {
            if (ShopManager.GetInstance() != null)
            {
                ShopManager.ShowMessage(error);
            }
        }

        /// <summary>
        /// Here we make a preview of the item that user selected in IAP shop.
        /// </summary>
        /// <param name="id">Product ID</param>
        void HandleSelectedItem(string id)
        {
            if (IAPManager.isDebug)
            {
                Debug.Log("Selected: " + id);
            }
        }

        /// <summary>
        /// Here we reset the preview of the item. The user selected another item or didn't select any item.
        /// </summary>
        /// <param name="id">Product ID</param>
        void HandleDeselectedItem(string id)
        {
            if (IAPManager.isDebug)
            {
                Debug.Log("Deselected: " + id);
            }
        }
    }
}
