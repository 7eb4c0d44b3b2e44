// Stand-in for CoreGameKit (pooling toolkit): the game only imports the namespace, so it holds one marker type.
namespace CoreGameKit
{
    // Marker: a namespace needs a type to exist for `using CoreGameKit;`.
    internal static class CoreGameKitStandIn
    {
    }
}
