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
		/// Every edge moves outward by Adjustment. For example, (100, 200, 50, 20) becomes
		/// (62, 162, 126, 96).
		/// </summary>
		public Rectangle AdjustedRectangle { get 
            {
                var actualRectangle = new Rectangle
                {
                    X = Rectangle.X - Adjustment,
                    Y = Rectangle.Y - Adjustment,
                    Width = Rectangle.Width + 2 * Adjustment,
                    Height = Rectangle.Height + 2 * Adjustment
                };
                return actualRectangle;
            } }
		public int Direction { get => _direction; set => _direction = value; }

		/// <summary>
		/// True when the adjusted rectangle holds the given one. (80, 180, 60, 40) lies within the
		/// adjusted (62, 162, 126, 96), so the result is true; (800, 1200, 50, 20) does not.
		/// </summary>
		public bool IsRectangleAround(Rectangle rectangle)
		{
			return AdjustedRectangle.Contains(rectangle);
		}
	}
}
