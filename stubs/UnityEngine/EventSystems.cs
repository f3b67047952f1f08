// Part of the stand-in for the Unity engine: UnityEngine.EventSystems (pointer events and handler
// interfaces; the StandIn Runtime.Tap sends them) and the UnityEngine.SocialPlatforms namespace.

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public class EventSystem : UIBehaviour
    {
        /// <summary>
        /// Found by a search on every read in this stub; Unity keeps track of it as event systems
        /// are enabled.
        /// </summary>
        public static EventSystem current { get { return (EventSystem)FindObjectOfType(typeof(EventSystem)); } }
    }

    public abstract class AbstractEventData
    {
    }
    public class BaseEventData : AbstractEventData
    {
        /// <summary>
        /// The event system is ignored here; Unity's BaseEventData keeps it.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public struct RaycastResult
    {
        public Vector3 worldPosition { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public RaycastResult pointerCurrentRaycast { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.SocialPlatforms
{
    // The game only imports this namespace; nobody signs in.
    public interface ILocalUser
    {
    }
}
