/*
 * Shows a borderless splash image on its own thread and closes it from another thread. StartSplash
 * stores the image source and transparency colour in static fields, resets the ready event and
 * starts a thread that builds the form and shows it modally. The Load handler sets the event, and
 * CloseSplash waits on it before marshalling the close onto the splash thread through Invoke.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace Calrinix.Forms
{
	public class SplashForm : System.Windows.Forms.Form
	{
		private DelegateCloseSplash delegateClose;
		private static SplashForm formInstance;
		/// <summary>
		/// Set by the Load handler; CloseSplash blocks on it once a splash has been started, so it
		/// never tries to close a form that does not yet exist.
		/// </summary>
		private static ManualResetEvent splashReady = new ManualResetEvent(false);
		private static volatile bool splashStarted;
		static Type imageType = null;
		static string imageResource = string.Empty;
		static Color colourTransparent = Color.FromArgb(0, 255, 0, 255);
		Bitmap splashImage;

		/// <summary>
		/// Picks a built-in bitmap by the type's Name, else loads the resource from the type's
		/// assembly or, with no type, from a file path; a load failure is only traced, leaving the
		/// form without an image.
		/// </summary>
		private SplashForm(Type type, string resource, Color transparency)
		{
			try
			{
				if (type != null)
                {
                    if (type.Name == "CalrinixForm")
                    {
                        splashImage = Calrinix.Controls.Properties.Resources.splash_esafe;
                    }
                    else if (type.Name == "EHSForm")
                    {
                        splashImage = Calrinix.Controls.Properties.Resources.splash_ehs;
                    }
                    else
                    {
                        splashImage = new Bitmap(type, resource);
                    }
                }
				else
					splashImage = new Bitmap(resource);
			}
			catch (Exception exc)
			{
				Trace.WriteLine(exc.Message);
			}
			initialise(transparency);
		}

		private void initialise(Color transparency)
		{
			SuspendLayout();

			InitializeComponent();
			delegateClose = new DelegateCloseSplash(CloseSplashForm);

			if (splashImage != null)
			{
				splashImage.MakeTransparent(transparency);
				Width = splashImage.Width;
				Height = splashImage.Height;
			}

			ResumeLayout();
		}

		protected override void Dispose( bool disposing )
		{	
			base.Dispose (disposing);			
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(292, 266);
			FormBorderStyle = FormBorderStyle.None;
			MaximizeBox = false;
			Name = "SplashForm";
			StartPosition = FormStartPosition.CenterScreen;
			Load += new EventHandler(SplashForm_Load);
			Paint += new PaintEventHandler(SplashForm_Paint);

			ShowInTaskbar = false;
		}
		#endregion

		private void SplashForm_Load(object sender, EventArgs e)
		{
			// Pixels in the back colour become see-through, so only the image shows.
			TransparencyKey = BackColor;
			splashReady.Set();
		}

		private void SplashForm_Paint(object sender, PaintEventArgs e)
		{
			if (splashImage != null)
				e.Graphics.DrawImage(splashImage, 0, 0);
		}

		/// <summary>
		/// Runs on the splash thread via Invoke; closing the modal form lets ShowDialog return and
		/// the thread end.
		/// </summary>
		private void CloseSplashForm()
		{
			Close();
			if (splashImage != null)
				splashImage.Dispose();
			formInstance = null;
		}

		public static void CloseSplash()
		{
			if (splashStarted)
				splashReady.WaitOne();
			// The local copy keeps the checked reference even if CloseSplashForm clears the field
			// meanwhile.
			SplashForm form = formInstance;
			if (form != null)
				form.Invoke(form.delegateClose);
		}

		private static void SplashThread()
		{
			formInstance = new SplashForm(imageType, imageResource, colourTransparent);
			// ShowDialog runs the message loop that Invoke in CloseSplash depends on.
			formInstance.ShowDialog();
		}

		public static void StartSplash(Type type, string resource, Color transparency)
		{
			imageResource = resource;
			imageType = type;
			colourTransparent = transparency;
			splashReady.Reset();
			splashStarted = true;
			Thread t = new Thread(new ThreadStart(SplashThread));
			t.Start();
		}

		/// <summary>
		/// Keeps whatever transparency colour an earlier call stored.
		/// </summary>
		public static void StartSplash(Type type, string resource)
		{
			StartSplash(type, resource, colourTransparent);
		}

		public static void StartSplash()
		{
			StartSplash(imageType, imageResource, colourTransparent);
		}

		public static void StartSplash(string path)
		{
			StartSplash(null , path, colourTransparent);
		}

		public static void StartSplash(string path, Color transparency)
		{
			StartSplash(null , path, transparency);
		}
	}
}
