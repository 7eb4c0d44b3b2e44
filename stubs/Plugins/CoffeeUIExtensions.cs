// Stand-in for Coffee.UIExtensions (UI effects): the game only imports the namespace, so it holds one marker type.
namespace Coffee.UIExtensions
{
    // Marker: a namespace needs a type to exist for `using Coffee.UIExtensions;`.
    internal static class UIExtensionsStandIn
    {
    }
}
