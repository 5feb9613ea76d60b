using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Calrinix.Forms.Procedure.ProcedureForms
{
	/// <summary>
	/// Procedure task form whose instructions are to be printed (for example to hand to the
	/// employee); Print sends the task description and instructions to a printer.
	/// </summary>
	public class ProcedureFormPrint : ProcedureForm
	{
		protected Infragistics.Win.Misc.UltraButton printButton;
		private PrintDocument printDocument = new PrintDocument();
		private string printText = string.Empty;

		public ProcedureFormPrint()
		{
			this.printButton = new Infragistics.Win.Misc.UltraButton();
			this.printButton.Location = new System.Drawing.Point(this.reviewButton.Right + 10, this.reviewButton.Top);
			this.printButton.Name = "printButton";
			this.printButton.Size = this.reviewButton.Size;
			this.printButton.Text = "Print";
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			this.Controls.Add(this.printButton);
			this.Controls.SetChildIndex(this.printButton, 0);
			this.Name = "ProcedureFormPrint";
			// as the program's own step forms do, once the base has made the dialog's border
			this.ClientSize = new System.Drawing.Size(794, 468);
			this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
		}

		private void printButton_Click(object sender, EventArgs e)
		{
			PrintDialog printDialog = new PrintDialog();
			printDialog.AllowPrintToFile = false;
			printDialog.Document = this.printDocument;
			if (printDialog.ShowDialog() == DialogResult.OK)
			{
				printText = detailsLabel.Text + "\n\n" + instructionsLabel.Text;
				this.printDocument.Print();
			}
		}

		/// <summary>
		/// Prints as much text as fits on each page and carries the rest to the next.
		/// </summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			int chars;
			int lines;
			using (Font font = new Font("Microsoft Sans Serif", 10F))
			{
				e.Graphics.MeasureString(printText, font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
				e.Graphics.DrawString(printText, font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
			}
			printText = printText.Substring(chars);
			e.HasMorePages = printText.Length > 0;
		}
	}
}
