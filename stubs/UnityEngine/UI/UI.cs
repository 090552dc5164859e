// Stand-in for the engine's UnityEngine.UI graphics (Graphic, MaskableGraphic, Text, RawImage) and UnityEngine.EventSystems' UIBehaviour and pointer events.
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }

    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public abstract class AbstractEventData
    {
    }

    public class BaseEventData : AbstractEventData
    {
    }

    public class PointerEventData : BaseEventData
    {
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        public string text { get; set; }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }
}
