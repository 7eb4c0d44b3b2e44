// Stand-in for UnityEngine's renderers, materials, textures, sprites, colliders and particles (the engine is not available here): plain holders of their values.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material[] sharedMaterials { get; set; } = { new Material() };
        public Material material { get { return sharedMaterials[0]; } set { sharedMaterials[0] = value; } }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class TrailRenderer : Renderer { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureScale = new Vector2(1f, 1f);
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Texture
    {
        Color[] pixels;
        internal byte[] encodedImage;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }

        public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }

        // Uploads the pixels to the graphics card in the engine; here the pixels are already where they are read.
        public void Apply() { }
    }

    public static class ImageConversion
    {
        // Keeps the encoded bytes; PNG/JPG decoding is not available here, so the size stays as it was.
        public static bool LoadImage(this Texture2D tex, byte[] data)
        {
            tex.encodedImage = data;
            return data.Length > 0;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect };
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return Create(texture, rect, pivot);
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SphereCollider : Collider { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Camera : Behaviour
    {
        static readonly System.Collections.Generic.List<Camera> cameras = new System.Collections.Generic.List<Camera>();
        const float aspect = 16f / 9f, near = 0.3f, far = 1000f;

        Matrix4x4 customProjection;
        bool hasCustomProjection;

        public float fieldOfView = 60f;

        public Camera() { cameras.Add(this); }

        // The camera on the GameObject tagged "MainCamera", else the first camera made; destroyed ones are dropped.
        public static Camera main
        {
            get
            {
                cameras.RemoveAll(c => c == null);
                foreach (Camera c in cameras)
                    if (c.tag == "MainCamera") return c;
                return cameras.Count > 0 ? cameras[0] : null;
            }
        }

        // Follows fieldOfView until a matrix is assigned, and again after ResetProjectionMatrix.
        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (hasCustomProjection) return customProjection;
                float f = 1f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
                return new Matrix4x4(new float[] {
                    f / aspect, 0, 0, 0,
                    0, f, 0, 0,
                    0, 0, -(far + near) / (far - near), -2f * far * near / (far - near),
                    0, 0, -1, 0 });
            }
            set { customProjection = value; hasCustomProjection = true; }
        }

        public void ResetProjectionMatrix() { hasCustomProjection = false; }

        // The view matrix is never overridden here (nothing sets worldToCameraMatrix), so it already follows the transform.
        public void ResetWorldToCameraMatrix() { }
    }

    public class Skybox : Behaviour
    {
        public Material material;
    }

    public class LightmapData { }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps = new LightmapData[0];
    }

    public static class GL
    {
        public static bool invertCulling;
    }
}
