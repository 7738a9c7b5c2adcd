// Stand-in for the namespace UnityEngine.Purchasing.Security (Unity IAP receipt validation), which the game
// imports and uses nothing from: a namespace exists in an assembly only through a type, so it holds a marker.
namespace UnityEngine.Purchasing.Security
{
	internal static class NamespaceMarker { }
}
