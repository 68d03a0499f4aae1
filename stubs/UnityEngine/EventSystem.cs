// Stand-in for the Unity engine (UnityEngine.EventSystems): EventSystem; plain state, no rendering.
namespace UnityEngine.EventSystems {
    public class EventSystem : Behaviour {
        public static EventSystem current { get; set; }

        // No pointer hovers over UI in the console host.
        public bool IsPointerOverGameObject() { return false; }
    }
}
