/*
 * Holds one saved barcode region of a job: the job's ID, the form field it belongs to, and the
 * rectangle on the page. The field can be given either as a plain ID or as an attached IField
 * object. An attached field's ID takes priority over the stored one. The "fl" format writes the
 * field ID on its own line.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using SOLRIFEN.Shared;
using SOLRIFEN.Components.Toolkit;

namespace SOLRIFEN.Barcode
{
	/// <summary>
	/// Barcode rectangle for each job
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[Serializable]
	public class BarcodeJobAssignment : IFormattable
	{
		private int _field_id = default;
		private Guid _jobid;
		private Rectangle _rectangle;
		private IField _field;

		public BarcodeJobAssignment()
		{ }

		public BarcodeJobAssignment(Guid jobid, int fieldid, Rectangle rectangle)	: this()
		{			
			this.JobID = jobid;
			this.FieldID = fieldid;
			this.Rectangle = rectangle;
		}

		public Guid JobID { get => _jobid; set => _jobid = value; }
		/// <summary>
		/// The attached field's ID wins whenever a field is set; the plain ID is used only while
		/// Field is null.
		/// </summary>
		public int FieldID { get => _field?.ID ?? _field_id; set => _field_id = value; }
		public Rectangle Rectangle { get => _rectangle; set => _rectangle = value; }
		/// <summary>
		/// The field's ID is copied at once, so FieldID stays the same if Field is later read with
		/// no field attached.
		/// </summary>
		public IField Field { get => _field; set { _field = value; _field_id = _field?.ID ?? _field_id; } }

		public override string ToString()
		{
			return FieldID.ToString();
		}

		/// <summary>
		/// Only "fl" changes the output, giving the field ID plus a newline in invariant culture;
		/// "fb", null, empty and any other format all give the plain field ID.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			if (string.IsNullOrEmpty(format)) return this.ToString();

			switch (format)
			{
				case "fb": break;
				case "fl": return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}\n", FieldID);
			}
			return this.ToString();
		}
	}    
}
