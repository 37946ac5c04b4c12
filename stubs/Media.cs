// Stand-in for the engine's camera, screen, textures and 2D colliders (UnityEngine). There is no
// renderer: the screen is one blank colour, and PNG files are written and read through BigGustave.
using BigGustave;

namespace UnityEngine
{
    /// <summary>An orthographic camera at (0, 0, -10) that shows 10 world units of height.</summary>
    public class Camera
    {
        public static readonly Camera main = new Camera();
        const float size = 5, z = -10;
        float UnitsPerPixel => 2 * size / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            new Vector3((p.x - Screen.width / 2f) * UnitsPerPixel, (p.y - Screen.height / 2f) * UnitsPerPixel, z + p.z);

        public Vector3 WorldToScreenPoint(Vector3 p) =>
            new Vector3(p.x / UnitsPerPixel + Screen.width / 2f, p.y / UnitsPerPixel + Screen.height / 2f, p.z - z);
    }

    public static class Screen
    {
        public static int width = 480, height = 800;
    }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Object
    {
        public int width, height;
        internal byte[] pixels;
        static readonly byte[] blankScreen = { 49, 77, 121 };

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height;
            pixels = new byte[width * height * 3];
        }

        /// <summary>Copies the screen's pixels; with no renderer the screen is one blank colour.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = destY; y < destY + (int)source.height && y < height; y++)
                for (int x = destX; x < destX + (int)source.width && x < width; x++)
                    blankScreen.CopyTo(pixels, (y * width + x) * 3);
        }

        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            var png = PngBuilder.Create(width, height, false);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    int i = ((height - 1 - y) * width + x) * 3;
                    png.SetPixel(pixels[i], pixels[i + 1], pixels[i + 2], x, y);
                }
            return png.Save();
        }

        internal static Texture2D Decode(byte[] bytes)
        {
            var png = Png.Open(bytes);
            var t = new Texture2D(png.Width, png.Height, TextureFormat.RGB24, false);
            for (int y = 0; y < t.height; y++)
                for (int x = 0; x < t.width; x++)
                {
                    var p = png.GetPixel(x, t.height - 1 - y);
                    new[] { p.R, p.G, p.B }.CopyTo(t.pixels, (y * t.width + x) * 3);
                }
            return t;
        }
    }

    public class Collider2D : Behaviour { }

    /// <summary>A box of the given size centred on the object's position.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(0.4f, 0.4f);

        internal bool Overlaps(BoxCollider2D box)
        {
            Vector3 a = transform.position, b = box.transform.position;
            return System.Math.Abs(a.x - b.x) * 2 < size.x + box.size.x && System.Math.Abs(a.y - b.y) * 2 < size.y + box.size.y;
        }
    }
}
