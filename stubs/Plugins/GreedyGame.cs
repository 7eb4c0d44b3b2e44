// Stand-in for the GreedyGame sponsored-units SDK (no campaign here): no unit texture ever arrives, so the callbacks are never called.
using System;
using UnityEngine;

namespace GreedyGame.Runtime
{
    public class GreedyGameAgent
    {
        public static readonly GreedyGameAgent Instance = new GreedyGameAgent();

        public void getFloatUnitTexture(string unitId, Action<string, Texture2D> onTexture)
        {
            Debug.Log("GreedyGame: no campaign, no texture for float unit " + unitId);
        }

        public void getNativeUnitTexture(string unitId, Action<string, Texture2D> onTexture)
        {
            Debug.Log("GreedyGame: no campaign, no texture for native unit " + unitId);
        }

        public void showEngagementWindow(string unitId)
        {
            Debug.Log("GreedyGame: engagement window for " + unitId);
        }
    }
}
