// Stand-in for UnityEngine.UI and UnityEngine.Rendering, which the scripts import but use nothing from:
// a namespace exists in an assembly only through a type, so each holds one internal marker.
namespace UnityEngine.UI
{
	internal static class NamespaceMarker { }
}

namespace UnityEngine.Rendering
{
	internal static class NamespaceMarker { }
}
