using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace SolterixGuiViews
{
    /// <summary>Brand icons and images: files of a resource folder, looked up by file name.</summary>
    public static class Brand
    {
        private static string resourcePath;
        private static Dictionary<string, string> files = new Dictionary<string, string>();

        public static void SetResourcePath(string path)
        {
            resourcePath = path;
        }

        /// <summary>Reads which files the resource folder holds now; a missing folder holds none.</summary>
        public static void UpdateResources()
        {
            files = Directory.Exists(resourcePath)
                ? Directory.GetFiles(resourcePath).ToDictionary(f => Path.GetFileName(f).ToLowerInvariant())
                : new Dictionary<string, string>();
        }

        /// <summary>The icon of that name, or null where the folder has none.</summary>
        public static Icon GetIcon(string name)
        {
            byte[] data = Read(name);
            return data == null ? null : new Icon(new MemoryStream(data));
        }

        /// <summary>The image of that name, or null where the folder has none.</summary>
        public static Image GetImage(string name)
        {
            byte[] data = Read(name);
            return data == null ? null : new Bitmap(new MemoryStream(data));
        }

        private static byte[] Read(string name)
        {
            string file;
            return files.TryGetValue(name.ToLowerInvariant(), out file) ? File.ReadAllBytes(file) : null;
        }
    }
}
