// Stand-in for the Unity engine: the UI and EventSystems namespaces, which the code imports but takes nothing from.
namespace UnityEngine.UI { internal static class Imported { } }
namespace UnityEngine.EventSystems { internal static class Imported { } }
