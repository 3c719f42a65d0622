// Stand-ins for Unity namespaces that the game's scripts only name in using lines (In-App
// Purchasing Security, Events, EventSystems): one marker type each so the namespaces exist.
namespace UnityEngine.Purchasing.Security { internal static class namespace_marker { } }
namespace UnityEngine.Events { internal static class namespace_marker { } }
namespace UnityEngine.EventSystems { internal static class namespace_marker { } }
