/*
 * Stand-in for the Softek barcode reader (SoftekBarcodeLib2.BarcodeReader), the members 001's
 * BarcodeManager calls. The reading is handed on to ZXing.Net.
 * - The Read* settings pick the symbologies (ReadCode25 is interleaved 2 of 5). MultipleRead = 0
 *   stops at the first barcode; ShowCheckDigit = 0 drops the check digit of EAN and UPC codes.
 *   LineJump is kept but unused: ZXing chooses its own scan lines.
 * - ScanBarCode(file) reads every page (each frame of a multi-page TIFF), keeps the finds in page
 *   order and returns their count, or -1 when the file cannot be opened as an image. ZXing's
 *   multiple read keeps one find per text on a page.
 * - The Get* members answer for a 1-based index. The rectangle is the box of the bars in page
 *   pixels: ZXing's result points, widened along their scan line to the outer bars and stretched
 *   across the bars' height. The direction is the way the code reads: 1 left to right, 2 top to
 *   bottom, 4 right to left, 8 bottom to top. The type is the setting's name: CODE128, CODE39,
 *   CODE25, EAN13, EAN8, UPCA or UPCE.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using ZXing;
using ZXing.Common;

namespace SoftekBarcodeLib2
{
    public class BarcodeReader
    {
        private class Find
        {
            public string Text, Type;
            public Rectangle Rect;
            public int Direction;
        }

        private readonly List<Find> _found = new List<Find>();

        public int ReadCode128 { get; set; }
        public int ReadCode39 { get; set; }
        public int ReadCode25 { get; set; }
        public int ReadEAN13 { get; set; }
        public int ReadEAN8 { get; set; }
        public int ReadUPCA { get; set; }
        public int ReadUPCE { get; set; }
        public int MultipleRead { get; set; }
        public int LineJump { get; set; }
        public int ShowCheckDigit { get; set; }

        public int ScanBarCode(string file)
        {
            _found.Clear();
            Image image;
            try { image = Image.FromFile(file); }
            catch (Exception) { return -1; }

            using (image)
            {
                var reader = new ZXing.BarcodeReader();
                reader.Options.TryHarder = true;
                reader.Options.PossibleFormats = Formats();
                int pages = image.FrameDimensionsList.Contains(FrameDimension.Page.Guid) ? image.GetFrameCount(FrameDimension.Page) : 1;

                for (int page = 0; page < pages && (MultipleRead != 0 || _found.Count == 0); page++)
                {
                    if (pages > 1) image.SelectActiveFrame(FrameDimension.Page, page);
                    // Drawn onto a 24-bit page so 1-bit and indexed scans decode alike.
                    using (var bitmap = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb))
                    {
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {
                            g.Clear(Color.White);
                            g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
                        }

                        Result[] results = MultipleRead != 0 ? reader.DecodeMultiple(bitmap) : new[] { reader.Decode(bitmap) };
                        if (results == null || results[0] == null) continue;
                        BitMatrix black = new HybridBinarizer(new BitmapLuminanceSource(bitmap)).BlackMatrix;
                        foreach (Result result in results)
                            _found.Add(ToFind(result, black));
                    }
                }
            }
            return _found.Count;
        }

        public string GetBarString(int index) { return _found[index - 1].Text; }
        public string GetBarStringType(int index) { return _found[index - 1].Type; }
        public Rectangle GetBarStringRect(int index) { return _found[index - 1].Rect; }
        public int GetBarStringDirection(int index) { return _found[index - 1].Direction; }

        private List<BarcodeFormat> Formats()
        {
            var formats = new List<BarcodeFormat>();
            if (ReadCode128 != 0) formats.Add(BarcodeFormat.CODE_128);
            if (ReadCode39 != 0) formats.Add(BarcodeFormat.CODE_39);
            if (ReadCode25 != 0) formats.Add(BarcodeFormat.ITF);
            if (ReadEAN13 != 0) formats.Add(BarcodeFormat.EAN_13);
            if (ReadEAN8 != 0) formats.Add(BarcodeFormat.EAN_8);
            if (ReadUPCA != 0) formats.Add(BarcodeFormat.UPC_A);
            if (ReadUPCE != 0) formats.Add(BarcodeFormat.UPC_E);
            return formats;
        }

        private Find ToFind(Result result, BitMatrix black)
        {
            var find = new Find { Text = result.Text };
            BarcodeFormat format = result.BarcodeFormat;
            find.Type = format == BarcodeFormat.ITF ? "CODE25" : format.ToString().Replace("_", "");
            if (ShowCheckDigit == 0 && (format == BarcodeFormat.EAN_13 || format == BarcodeFormat.EAN_8 || format == BarcodeFormat.UPC_A || format == BarcodeFormat.UPC_E))
                find.Text = find.Text.Substring(0, find.Text.Length - 1);

            // A 1D result gives the start and end of one scan line, in reading order.
            ResultPoint[] points = result.ResultPoints;
            ResultPoint first = points[0], last = points[points.Length - 1];
            int x1 = (int)points.Min(p => p.X), x2 = (int)points.Max(p => p.X);
            int y1 = (int)points.Min(p => p.Y), y2 = (int)points.Max(p => p.Y);
            bool across = x2 - x1 >= y2 - y1;
            if (across)
            {
                find.Direction = last.X >= first.X ? 1 : 4;
                int row = (y1 + y2) / 2, module = Module(black, row, x1, x2, false);
                x1 = Edge(black, row, x1, -1, module, false);
                x2 = Edge(black, row, x2, 1, module, false);
                y1 = Stretch(black, row, x1, x2, -1, false);
                y2 = Stretch(black, row, x1, x2, 1, false);
            }
            else
            {
                find.Direction = last.Y >= first.Y ? 2 : 8;
                int column = (x1 + x2) / 2, module = Module(black, column, y1, y2, true);
                y1 = Edge(black, column, y1, -1, module, true);
                y2 = Edge(black, column, y2, 1, module, true);
                x1 = Stretch(black, column, y1, y2, -1, true);
                x2 = Stretch(black, column, y1, y2, 1, true);
            }
            find.Rect = Rectangle.FromLTRB(x1, y1, x2 + 1, y2 + 1);
            return find;
        }

        /// <summary>
        /// Pixel i of a scan line: a row, or a column when the code stands upright.
        /// </summary>
        private static bool Dark(BitMatrix black, int line, int i, bool upright)
        {
            return upright ? black[line, i] : black[i, line];
        }

        /// <summary>
        /// The narrowest bar or space between the result points, as the code's module width.
        /// </summary>
        private static int Module(BitMatrix black, int line, int from, int to, bool upright)
        {
            int min = int.MaxValue, run = 0;
            for (int i = from + 1; i <= to; i++)
            {
                run++;
                if (Dark(black, line, i, upright) == Dark(black, line, i - 1, upright)) continue;
                if (run < i - from) min = Math.Min(min, run);
                run = 0;
            }
            return min == int.MaxValue ? 1 : min;
        }

        /// <summary>
        /// The result points sit inside the start and stop patterns: steps outward from end along
        /// the scan line while the white run stays shorter than a quiet zone (5 modules), and
        /// returns the outermost dark pixel.
        /// </summary>
        private static int Edge(BitMatrix black, int line, int end, int step, int module, bool upright)
        {
            int last = end, limit = upright ? black.Height : black.Width;
            for (int i = end + step; i >= 0 && i < limit && Math.Abs(i - last) < 5 * module; i += step)
                if (Dark(black, line, i, upright)) last = i;
            return last;
        }

        /// <summary>
        /// Walks from the scan line one line at a time in step's direction while the next line
        /// repeats the bars of the one before it, and returns the last line that still belongs to
        /// the barcode.
        /// </summary>
        private static int Stretch(BitMatrix black, int line, int from, int to, int step, bool upright)
        {
            int limit = upright ? black.Width : black.Height;
            while (line + step >= 0 && line + step < limit)
            {
                int same = 0;
                for (int i = from; i <= to; i++)
                    if (Dark(black, line, i, upright) == Dark(black, line + step, i, upright)) same++;
                if (same * 10 < (to - from + 1) * 8) break;
                line += step;
            }
            return line;
        }
    }
}
