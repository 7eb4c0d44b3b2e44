// Stand-in for UnityEngine.Purchasing (in-app billing): the game only imports the namespace, so it holds one marker type.
namespace UnityEngine.Purchasing
{
    // Marker: a namespace needs a type to exist for `using UnityEngine.Purchasing;`.
    internal static class PurchasingStandIn
    {
    }
}
