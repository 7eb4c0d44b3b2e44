// Stand-in for UnityEngine.WWW (there is no network here): every request is done at once with an error and no texture.
using System;

namespace UnityEngine
{
    // A coroutine that yields it waits one frame.
    public class WWW : IDisposable
    {
        readonly string url;

        public WWW(string url) { this.url = url; }

        public string error { get { return "no network: " + url; } }
        public Texture2D texture { get { return null; } }

        // Nothing was downloaded, so the texture keeps its pixels.
        public void LoadImageIntoTexture(Texture2D tex) { }

        public void Dispose() { }
    }
}
