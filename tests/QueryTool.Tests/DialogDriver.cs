using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calrinix.Tests
{
	/// <summary>
	/// Answers the forms a program opens as the user would: each step waits until a form it accepts is open (on top),
	/// then acts on it. Runs on a WinForms timer, so it works inside modal loops on the test's thread. A form left
	/// unanswered for 30 s is closed, so that the test fails instead of waiting for ever.
	/// </summary>
	public class DialogDriver : IDisposable
	{
		private readonly Queue<Func<Form, bool>> steps = new Queue<Func<Form, bool>>();
		private readonly Timer timer = new Timer();
		private DateTime waitingSince = DateTime.Now;

		public DialogDriver()
		{
			timer.Interval = 100;
			timer.Tick += delegate { Tick(); };
			timer.Start();
		}

		/// <summary>Adds a step: act returns true when it has dealt with the form.</summary>
		public DialogDriver Then( Func<Form, bool> act )
		{
			steps.Enqueue( act );
			return this;
		}

		public bool Done { get { return steps.Count == 0; } }

		private void Tick()
		{
			if ( Application.OpenForms.Count == 0 )
				return;
			Form top = Application.OpenForms[ Application.OpenForms.Count - 1 ];
			if ( !top.Visible )
				return;
			if ( steps.Count > 0 && steps.Peek()( top ) )
			{
				steps.Dequeue();
				waitingSince = DateTime.Now;
			}
			else if ( top.Modal && DateTime.Now - waitingSince > TimeSpan.FromSeconds( 30 ) )
			{
				top.Close();
				waitingSince = DateTime.Now;
			}
		}

		/// <summary>The first control of the type on the form that the test accepts.</summary>
		public static T Find<T>( Control parent, Func<T, bool> test ) where T : Control
		{
			foreach ( Control control in All( parent ) )
			{
				T found = control as T;
				if ( found != null && test( found ) )
					return found;
			}
			return null;
		}

		/// <summary>
		/// Clicks the button whose text (without the mnemonic) is text. The click is posted, so a dialog it opens runs
		/// its loop outside the timer's tick.
		/// </summary>
		public static bool Click( Form form, string text )
		{
			foreach ( Control control in All( form ) )
			{
				IButtonControl button = control as IButtonControl;
				if ( button != null && control.Text.Replace( "&", "" ) == text )
				{
					form.BeginInvoke( (MethodInvoker)button.PerformClick );
					return true;
				}
			}
			return false;
		}

		private static IEnumerable<Control> All( Control parent )
		{
			foreach ( Control control in parent.Controls )
			{
				yield return control;
				foreach ( Control inner in All( control ) )
					yield return inner;
			}
		}

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
		}
	}
}
