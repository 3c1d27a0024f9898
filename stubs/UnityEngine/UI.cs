// Stand-in for the Unity engine's UI (not Unity itself): Text, Image and Button, the pointer
// handler interfaces, and the product types of Unity's in-app purchasing. Nothing is drawn.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }

    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Text : EventSystems.UIBehaviour
    {
        public string text = "";
        public Color color;
    }

    public class Image : EventSystems.UIBehaviour
    {
        public Sprite sprite;
    }

    public class Button : EventSystems.UIBehaviour
    {
    }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }
}
