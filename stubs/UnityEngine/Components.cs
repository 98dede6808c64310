// Stand-in for Unity's built-in components and assets that the game's scripts touch: Collider,
// Renderer, MeshRenderer, Material, ParticleSystem, Canvas and Texture2D. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component { }

    public class Renderer : Component
    {
        Material instance;

        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }

        /// <summary>This renderer's own copy of sharedMaterial, made on first use.</summary>
        public Material material
        {
            get => instance ??= sharedMaterial == null ? null : new Material(sharedMaterial);
            set => instance = value;
        }
    }

    public class MeshRenderer : Renderer { }

    public class ParticleSystem : Component { }

    public class Canvas : Behaviour { }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
        }

        public Color color
        {
            get => GetColor("_Color");
            set => SetColor("_Color", value);
        }

        public void SetColor(string propertyName, Color value) => colors[propertyName] = value;

        public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out var c) ? c : default;
    }

    public class Texture2D : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }

        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>Reads a PNG's size from its header; other data leaves the texture as it is.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            return true;
        }
    }
}
