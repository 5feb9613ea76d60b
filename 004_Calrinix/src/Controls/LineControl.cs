using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace Calrinix.Controls
{
	/// <summary>
	/// The line spans the full width, and its thickness follows the control's height.
	/// </summary>
	public class LineControl : System.Windows.Forms.Control
	{
		private bool etched = false;
		protected System.Drawing.Color lineColour = System.Drawing.Color.Silver; 
		protected System.Drawing.Color etchColour = System.Drawing.Color.White;
		
		private System.ComponentModel.Container components = null;

		public LineControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not from the finaliser.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Size = new System.Drawing.Size(100, 1);
		}
		#endregion
		protected override void OnPaint(PaintEventArgs pe)
		{

			Graphics g = pe.Graphics;
			
			// When etched, the bottom pixel row is kept for the highlight, so the main line takes
			// one row less than the control's height.
			float penHeight = (etched)?Height-1:Height;

			using (Pen pen = new Pen(lineColour, penHeight)) {

				// A pen is centred on the path, so drawing at half its width fills rows 0 to
				// penHeight. For example, Height 3 and etched gives a 2-pixel line centred at y 1
				// and a highlight at y 2.
				float drawHeight = penHeight/2;
				g.DrawLine(pen, new PointF(0, drawHeight), new PointF(Width, drawHeight));
			}

			if(etched) {
				using (Pen pen = new Pen(etchColour)) {
					// The highlight sits directly under the main line, in the row that was left
					// free.
					g.DrawLine(pen, new PointF(0, penHeight), new PointF(Width, penHeight));
				}
			}
			
			base.OnPaint (pe);
			
		}
		///<summary>
		///This function is used to return the Line Colour
		///</summary>
		
		public System.Drawing.Color getLineColour()
		{
			return lineColour;
		}
		///<summary>
		///This procedure is used to set the Line Colour
		///</summary>
		
		public void setLineColour(System.Drawing.Color c)
		{
			lineColour = c;
		}
		///<summary>
		///This function is used to return the Etch Colour
		///</summary>
		
		public System.Drawing.Color getEtchColour()
		{
			return etchColour;
		}
		///<summary>
		///This procedure is used to set the Etch Colour
		///</summary>
		
		public void setEtchColour(System.Drawing.Color c)
		{
			etchColour = c;
		}
		///<summary>
		///This function is used to return whether the line control
		///is etched or not
		///</summary>
		
		public bool getEtched()
		{
			return etched;
		}
		///<summary>
		///This procedure is used to set whether the line control
		///is to be etched or not
		///</summary>
		
		public  void setEtched(bool etched)
		{
			this.etched = etched;
		}
	}
}
