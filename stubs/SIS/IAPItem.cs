// Stand-in for the in-app purchase asset's IAPItem (a shop entry of a billing service, not rebuilt):
// it records whether its product is owned.
using UnityEngine;

namespace SIS
{
    public class IAPItem : MonoBehaviour
    {
        public string productId;
        public bool purchased;

        public void Purchased(bool state)
        {
            purchased = state;
        }
    }
}
