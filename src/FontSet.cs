using System;
using System.Drawing;
using System.Drawing.Text;

namespace TBM2010
{
    /// <summary>
    /// The game's own fonts (Form1.AddFonts), read as pfc.Families[i]: the families of the private
    /// collection. Mono's libgdiplus can't measure a font of a private collection, so there the
    /// installed families of the same names stand in.
    /// </summary>
    public class FontSet
    {
        public readonly PrivateFontCollection collection = new PrivateFontCollection();

        public void AddFontFile(string file)
        {
            collection.AddFontFile(file);
        }

        public FontFamily[] Families
        {
            get
            {
                if (Type.GetType("Mono.Runtime") == null)
                    return collection.Families;
                return Array.ConvertAll(collection.Families, f => new FontFamily(f.Name));
            }
        }
    }
}
