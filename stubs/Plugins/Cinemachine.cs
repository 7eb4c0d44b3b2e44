// Stand-in for the Cinemachine camera package: the game only imports the namespace, so it holds one marker type.
namespace Cinemachine
{
    // Marker: a namespace needs a type to exist for `using Cinemachine;`.
    internal static class CinemachineStandIn
    {
    }
}
