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
        /// A plain mark for the trash tool: a filled square.
        /// </summary>
        public static Cursor DeleteCursor(int size)
        {
            return MakeCursor(size, (g, pen, s) => g.FillRectangle(Brushes.Black, s / 4, s / 4, s / 2, s / 2));
        }

        /// <summary>
        /// The mark is drawn size pixels wide in the middle of an image whose side is rounded up to
        /// a multiple of 8: Mono garbles cursor images of other widths.
        /// </summary>
        static Cursor MakeCursor(int size, Action<Graphics, Pen, int> draw)
        {
            int side = (size + 7) / 8 * 8;
            using (Bitmap bitmap = new Bitmap(side, side, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Pen pen = new Pen(Color.Black, 2))
                {
                    g.Clear(Color.Transparent);
                    g.TranslateTransform((side - size) / 2, (side - size) / 2);
                    draw(g, pen, size);
                }
                return new Cursor(new MemoryStream(CursorFileBytes(bitmap, side / 2, side / 2)));
            }
        }

        /// <summary>
        /// Writes a one-image .cur file: the file header, one directory entry holding the hot spot,
        /// and a monochrome bitmap (two-colour table, XOR mask, AND mask), bottom row first.
        /// Drawn pixels are black; a set AND bit leaves the screen showing through.
        /// </summary>
        static byte[] CursorFileBytes(Bitmap bitmap, int hotX, int hotY)
        {
            int w = bitmap.Width, h = bitmap.Height;
            int stride = ((w + 31) / 32) * 4;
            int imageBytes = 40 + 8 + 2 * stride * h;

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((short)0);          // reserved
            writer.Write((short)2);          // type: cursor
            writer.Write((short)1);          // image count
            writer.Write((byte)w);
            writer.Write((byte)h);
            writer.Write((byte)2);           // colour count
            writer.Write((byte)0);           // reserved
            writer.Write((short)hotX);
            writer.Write((short)hotY);
            writer.Write(imageBytes);
            writer.Write(6 + 16);            // offset of the image

            writer.Write(40);                // BITMAPINFOHEADER size
            writer.Write(w);
            writer.Write(h * 2);             // XOR and AND masks together
            writer.Write((short)1);          // planes
            writer.Write((short)1);          // bits per pixel
            writer.Write(0);                 // no compression
            writer.Write(2 * stride * h);
            writer.Write(0);
            writer.Write(0);
            writer.Write(2);                 // colours used
            writer.Write(0);
            writer.Write(0x000000);          // colour 0: black
            writer.Write(0xFFFFFF);          // colour 1: white

            byte[] xor = new byte[stride * h];
            byte[] and = new byte[stride * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    if (bitmap.GetPixel(x, y).A < 128)
                        and[(h - 1 - y) * stride + x / 8] |= (byte)(0x80 >> (x % 8));
            writer.Write(xor);
            writer.Write(and);
            return stream.ToArray();
        }
    }
}
