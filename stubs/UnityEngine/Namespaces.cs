// Stand-in for the Unity engine (UnityEngine.PlayerLoop, UnityEngine.Networking): namespaces src/ only names in a using line; plain state, no rendering.
namespace UnityEngine.PlayerLoop {
    class Placeholder { }
}

namespace UnityEngine.Networking {
    class Placeholder { }
}
