using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace S_plane
{
    /// <summary>
    /// Cursors for the s-plane tools, drawn in code with the hot spot at the centre. Each cursor
    /// is written as .cur bytes in memory and read back by new Cursor(Stream), which works both on
    /// Windows and under Mono.
    /// </summary>
    static class AlviriaCursor
    {
        /// <summary>
        /// A circle, like a zero on the plane.
        /// </summary>
        public static Cursor ZeroCursor(int size)
        {
            return MakeCursor(size, (g, pen, s) => g.DrawEllipse(pen, 1, 1, s - 3, s - 3));
        }

        /// <summary>
        /// A diagonal cross, like a pole on the plane.
        /// </summary>
        public static Cursor PoleCursor(int size)
        {
            return MakeCursor(size, (g, pen, s) =>
            {
                g.DrawLine(pen, 1, 1, s - 2, s - 2);
                g.DrawLine(pen, 1, s - 2, s - 2, 1);
            });
        }

        /// <summary>
        /// A plain mark for the trash tool: a filled square in the plane's delete colour.
        /// </summary>
        public static Cursor DeleteCursor(int size)
        {
            return MakeCursor(size, (g, pen, s) => g.FillRectangle(Brushes.DarkRed, s / 4, s / 4, s / 2, s / 2));
        }

        static Cursor MakeCursor(int size, Action<Graphics, Pen, int> draw)
        {
            using (Bitmap bitmap = new Bitmap(size, size, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Pen pen = new Pen(Color.Black, 2))
                {
                    g.Clear(Color.Transparent);
                    draw(g, pen, size);
                }
                return new Cursor(new MemoryStream(CursorFileBytes(bitmap, size / 2, size / 2)));
            }
        }

        /// <summary>
        /// Writes a one-image .cur file: the file header, one directory entry holding the hot spot,
        /// and a 32-bit bitmap followed by its AND mask, both stored bottom row first.
        /// </summary>
        static byte[] CursorFileBytes(Bitmap bitmap, int hotX, int hotY)
        {
            int w = bitmap.Width, h = bitmap.Height;
            int maskStride = ((w + 31) / 32) * 4;
            int imageBytes = 40 + w * h * 4 + maskStride * h;

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((short)0);          // reserved
            writer.Write((short)2);          // type: cursor
            writer.Write((short)1);          // image count
            writer.Write((byte)w);
            writer.Write((byte)h);
            writer.Write((byte)0);           // colour count
            writer.Write((byte)0);           // reserved
            writer.Write((short)hotX);
            writer.Write((short)hotY);
            writer.Write(imageBytes);
            writer.Write(6 + 16);            // offset of the image

            writer.Write(40);                // BITMAPINFOHEADER size
            writer.Write(w);
            writer.Write(h * 2);             // colour bitmap and mask together
            writer.Write((short)1);          // planes
            writer.Write((short)32);         // bits per pixel
            writer.Write(0);                 // no compression
            writer.Write(w * h * 4 + maskStride * h);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);

            byte[] mask = new byte[maskStride * h];
            for (int y = h - 1; y >= 0; y--)
            {
                for (int x = 0; x < w; x++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    writer.Write(c.B);
                    writer.Write(c.G);
                    writer.Write(c.R);
                    writer.Write(c.A);
                    // A set mask bit leaves the screen showing through.
                    if (c.A < 128)
                        mask[(h - 1 - y) * maskStride + x / 8] |= (byte)(0x80 >> (x % 8));
                }
            }
            writer.Write(mask);
            return stream.ToArray();
        }
    }
}
