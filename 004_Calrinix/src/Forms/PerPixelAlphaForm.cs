/*
 * Shows a borderless window, kept off the taskbar, whose whole look comes from a 32-bit ARGB
 * bitmap. The layered style is set in CreateParams, and SetBitmap pushes the bitmap through
 * UpdateLayeredWindow, combining per-pixel alpha with an overall opacity.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;


namespace Calrinix.Forms
{
	public class PerPixelAlphaForm : Form
	{
		public PerPixelAlphaForm()
		{
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar   = false;
		}

		public void SetBitmap(Bitmap bitmap)
		{
			SetBitmap(bitmap, 255);
		}

		public void SetBitmap(Bitmap bitmap, byte opacity)
		{
			if (bitmap == null)
				throw new ApplicationException("The bitmap cannot be null");

			// Per-pixel blending with AC_SRC_ALPHA needs an alpha channel in every pixel.
			if (bitmap.PixelFormat != PixelFormat.Format32bppArgb)
				throw new ApplicationException("The bitmap must be 32ppp with alpha-channel.");

			IntPtr screenDc = Win32.GetDC(IntPtr.Zero);
			IntPtr memDc = Win32.CreateCompatibleDC(screenDc);
			IntPtr hBitmap = IntPtr.Zero, hOldBitmap = IntPtr.Zero;

			try 
			{
				hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
				hOldBitmap = Win32.SelectObject(memDc, hBitmap);
			
				Win32.Size newSize = new Win32.Size(bitmap.Width, bitmap.Height);
				Win32.Point sourceLocation = new Win32.Point(0, 0);
				// The window keeps its current Left and Top and is resized to the bitmap.
				Win32.Point newLocation = new Win32.Point(this.Left, this.Top);
				Win32.BLENDFUNCTION blend = new Win32.BLENDFUNCTION();
				blend.BlendOp = Win32.AC_SRC_OVER;
				blend.BlendFlags = 0;
				// Scales every pixel's alpha, so 128 halves it and 255 leaves it unchanged.
				blend.SourceConstantAlpha = opacity;
				blend.AlphaFormat = Win32.AC_SRC_ALPHA;
				
				Win32.UpdateLayeredWindow(Handle, screenDc, ref newLocation, ref newSize, memDc, ref sourceLocation, 0, ref blend, Win32.ULW_ALPHA);
			}
			finally
			{
				Win32.ReleaseDC(IntPtr.Zero, screenDc);
				if (hBitmap != IntPtr.Zero)
				{
					// The old bitmap is selected back first, because a GDI bitmap still selected
					// into a DC should not be deleted.
					Win32.SelectObject(memDc, hOldBitmap);
					Win32.DeleteObject(hBitmap);
				}
				Win32.DeleteDC(memDc);
			}
		}

		protected override CreateParams CreateParams 
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// UpdateLayeredWindow only works on a window created with WS_EX_LAYERED.
				cp.ExStyle |= Win32.WS_EX_LAYERED; 
				return cp;
			}
		}
	}
}
