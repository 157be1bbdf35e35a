/*
 * Describes one recognised barcode: its text, its type, the rectangle where it was found and its
 * direction. Each new barcode gets a fresh ID. AdjustedRectangle widens the found rectangle by the
 * fixed Adjustment margin. IsRectangleAround uses that wider rectangle to decide whether a given
 * region lies close enough to count as the barcode's place.
 */
using System;
using System.Drawing;


namespace SOLRIFEN.Barcode
{
	[Serializable]	
	public class Barcode
	{
		private Guid _barcodeid;
		private string _barcodestring;
		private string _barcodetype;
		private Rectangle _rectangle;
		private int _direction;
        internal readonly int Adjustment = 38;

		public Barcode()
		{
			// Every constructor passes through this one, so each barcode starts with its own new
			// ID.
			this.BarcodeID = System.Guid.NewGuid();			
		}

		public Barcode(string barcodestring, string barcodetype) : this()
		{
			this.BarcodeString = barcodestring;
			this.BarcodeType = barcodetype;
		}

		public Barcode(string barcodestring, string barcodetype, Rectangle rectangle, int direction)	:this(barcodestring, barcodetype)
		{
			this.Rectangle = rectangle;
			this.Direction = direction;
		}

		public Guid BarcodeID { get => _barcodeid; set => _barcodeid = value; }
		public string BarcodeString { get => _barcodestring; set => _barcodestring = value; }
		public string BarcodeType { get => _barcodetype; set => _barcodetype = value; }
		public Rectangle Rectangle { get => _rectangle; set => _rectangle = value; }
		/// <summary>
		/// Only the left and top edges move outward; the right and bottom edges stay put. For
		/// example, (100, 200, 50, 20) becomes (62, 162, 88, 58), and its right edge is still 150.
		/// </summary>
		public Rectangle AdjustedRectangle { get 
            {
                var actualRectangle = new Rectangle
                {
                    X = Rectangle.X - Adjustment,
                    Y = Rectangle.Y - Adjustment,
                    Width = Rectangle.Width + Adjustment,
                    Height = Rectangle.Height + Adjustment
                };
                return actualRectangle;
            } }
		public int Direction { get => _direction; set => _direction = value; }

		/// <summary>
		/// True when each difference between the adjusted value and the given value is at most
		/// Adjustment. Against (80, 180, 60, 40), the adjusted (62, 162, 88, 58) gives -18, -18, 28
		/// and 18, so the result is true. Negative differences always pass.
		/// </summary>
		public bool IsRectangleAround(Rectangle rectangle)
		{
			return ((AdjustedRectangle.X - rectangle.X <= Adjustment) &&
				(AdjustedRectangle.Y - rectangle.Y <= Adjustment) &&
				(AdjustedRectangle.Width - rectangle.Width <= Adjustment) &&
				(AdjustedRectangle.Height - rectangle.Height <= Adjustment));
		}
	}
}
