using System;
using System.Drawing;

namespace RaltaVio.FrameWork
{
    /// <summary>
    /// Thumbnails of uploaded pictures.
    /// </summary>
    public static class CreateSmallImage
    {
        /// <summary>
        /// Writes a copy of source scaled down to fit width x height (aspect kept, never enlarged)
        /// to target, in the source's format.
        /// </summary>
        public static void MakeSPic(int width, int height, string source, string target)
        {
            using (Image src = Image.FromFile(source))
            {
                double scale = Math.Min(1.0, Math.Min((double)width / src.Width, (double)height / src.Height));
                int w = Math.Max(1, (int)(src.Width * scale));
                int h = Math.Max(1, (int)(src.Height * scale));
                using (Bitmap bmp = new Bitmap(w, h))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.DrawImage(src, 0, 0, w, h);
                    }
                    bmp.Save(target, src.RawFormat);
                }
            }
        }
    }
}
