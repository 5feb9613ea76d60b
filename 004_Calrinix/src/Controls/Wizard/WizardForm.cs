/*
 * Hosts a sequence of WizardControl pages in one panel, showing one page at a time and moving
 * between them with Back and Next. Pages are kept in the order they were added, in a
 * ListDictionary keyed by each page's Tag. currentPage is the zero-based position that getPage,
 * moveToPage, setButtonState and validatePage all read. Next validates the current page and either
 * advances or, on the last page, calls finishWizard, which turns off the close prompt before
 * closing with OK. Subclasses hook in through initialisePage, validatePage and finishWizard.
 */
using System;
using System.Collections.Specialized;
using Calrinix.Ado;

namespace Calrinix.Controls.Wizard
{
	public class WizardForm : System.Windows.Forms.Form
	{
		#region Member variables
		
		protected AdoConnectionManager adoManager;
		private ListDictionary pages = new ListDictionary();
		private LineControl bottomLine;
		private System.Windows.Forms.Panel panelButtons;
		private Infragistics.Win.Misc.UltraButton nextButton;
		private Infragistics.Win.Misc.UltraButton cancelButton;
		private Infragistics.Win.Misc.UltraButton backButton;
		private System.Windows.Forms.Panel panelPage;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Cleared only by finishWizard, so the Closing handler lets a finished wizard close
		/// without asking for confirmation.
		/// </summary>
		private bool closePrompt = true;
		/// <summary>
		/// True only while nextButton_Click runs on the last page, so overrides of validatePage or
		/// finishWizard can tell a Finish from a Next.
		/// </summary>
		protected bool finishClicked = false;
        protected int currentPage = 0;
        private bool finishForNowMode = false;

		#endregion Member variables

		#region Constructor/Destructor

		public WizardForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Constructor/Destructor

		#region Form controls

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.panelButtons = new System.Windows.Forms.Panel();
            this.bottomLine = new Calrinix.Controls.LineControl();
            this.backButton = new Infragistics.Win.Misc.UltraButton();
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            this.nextButton = new Infragistics.Win.Misc.UltraButton();
            this.panelPage = new System.Windows.Forms.Panel();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.DarkBlue;
            this.panelButtons.Controls.Add(this.bottomLine);
            this.panelButtons.Controls.Add(this.backButton);
            this.panelButtons.Controls.Add(this.cancelButton);
            this.panelButtons.Controls.Add(this.nextButton);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 579);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(986, 36);
            this.panelButtons.TabIndex = 1;
            // 
            // bottomLine
            // 
            this.bottomLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.bottomLine.Location = new System.Drawing.Point(0, 0);
            this.bottomLine.Name = "bottomLine";
            this.bottomLine.Size = new System.Drawing.Size(986, 6);
            this.bottomLine.TabIndex = 3;
            // 
            // backButton
            // 
            this.backButton.BackColor = System.Drawing.SystemColors.Control;
            this.backButton.Location = new System.Drawing.Point(773, 9);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(100, 23);
            this.backButton.TabIndex = 2;
            this.backButton.Text = "< Back";
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(8, 9);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            // 
            // nextButton
            // 
            this.nextButton.BackColor = System.Drawing.SystemColors.Control;
            this.nextButton.Location = new System.Drawing.Point(878, 9);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(100, 23);
            this.nextButton.TabIndex = 0;
            this.nextButton.Text = "Next >";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // panelPage
            // 
            this.panelPage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(247)), ((System.Byte)(253)));
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPage.Location = new System.Drawing.Point(0, 0);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(986, 579);
            this.panelPage.TabIndex = 0;
            // 
            // WizardForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(986, 608);
            this.Controls.Add(this.panelPage);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wizard Form";
            this.Load += new System.EventHandler(this.WizardForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.WizardForm_Closing);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion Windows Form Designer generated code

		public void setFinishForNowMode(bool mode)
		{
			finishForNowMode = mode;

			cancelButton.Text = (finishForNowMode) ? "Finish For Now" : "Cancel";
		}
		
		/// <summary>
		/// Runs on every close, including the Cancel button, whose DialogResult closes the form.
		/// While closePrompt is set the user must confirm. In finish-for-now mode the current page
		/// must also pass validatePage, and the result becomes OK so the caller sees OK rather than
		/// Cancel.
		/// </summary>
		private void WizardForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(closePrompt)
			{
                if (finishForNowMode)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are you sure you wish to finish for now?", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                    else if (!validatePage())
                    {
                        e.Cancel = true;
                    }

                    if (!e.Cancel)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
                else if (System.Windows.Forms.MessageBox.Show("Are you sure you wish to cancel?", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
		}

		public void addPage(WizardControl page)
		{
			// ListDictionary.Add throws if the Tag is null or already used, so each page needs a
			// distinct non-null Tag.
			pages.Add( page.Tag, page );
		}

		private void WizardForm_Load(object sender, System.EventArgs e)
		{
			moveToPage(currentPage);
		}
		
		private void backButton_Click(object sender, System.EventArgs e)
		{
			moveToPage(currentPage - 1);
		}
		
		private void nextButton_Click(object sender, System.EventArgs e)
		{
			// With three pages, currentPage 2 makes this true; with no pages it compares against
			// -1 and stays false.
			finishClicked = (currentPage == pages.Count - 1);

			if (validatePage())
			{
				if (finishClicked)
				{
					finishWizard();
				}
				else
				{
					moveToPage(currentPage + 1);
				}
			}
            
            finishClicked = false;
		}

		protected WizardControl getPage(int page)
		{
			// Walks the entries in insertion order to the given position; an index below zero or
			// past the end returns null.
			WizardControl pageControl = null;
			int count = 0;
			foreach(System.Collections.DictionaryEntry pageEntry in pages)
			{
				if (count == page)
				{
					pageControl = pageEntry.Value as WizardControl;
					break;
				}
				count++;
			}
			return pageControl;
		}
        
		private void moveToPage(int page)
		{
			SuspendLayout();
			
			int pageCount = pages.Count;
			// An out-of-range index leaves the shown page and currentPage unchanged, but the
			// buttons are still refreshed below.
			if(page < pageCount && pageCount > 0)
			{
				WizardControl wizPage = getPage(page);

                if (wizPage != null)
                {
                    if (panelPage.Controls.Count > 0)
                    {
                        // The panel holds only the current page, so removing index 0 takes the
                        // previous page off before the new one is added.
                        panelPage.Controls.RemoveAt(0);
                    }

                    panelPage.Controls.Add(wizPage);

                    currentPage = page;

                    // Called after currentPage is updated, so overrides see the new position.
                    initialisePage(wizPage);
                }
			}

			setButtonState();

			ResumeLayout();
		}
        
        protected virtual void initialisePage(WizardControl control){}

		protected void setButtonState()
		{
			backButton.Enabled = (currentPage > 0);

			if(currentPage == pages.Count - 1)
			{
				nextButton.Text = "Finish";
			}
			else
			{
				nextButton.Text = "Next >";
			}
		}

		protected virtual void finishWizard()
		{
			closePrompt = false;
			
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}
		
		protected virtual bool validatePage()
		{
			WizardControl pageControl = getPage(currentPage);
			// A missing page counts as valid, so Next is not blocked when no page exists at
			// currentPage.
			return (pageControl == null || (pageControl.validateData()));
		}

		/// <summary>
		/// Sets the connection manager for all the Wizard Pages
		/// </summary>
		/// <param name="ado">the AdoConnectionManager</param>
		public void setConnectionManager(AdoConnectionManager ado)
		{
			// Only pages already added receive the manager, so this must follow every addPage
			// call.
			adoManager = ado;

			WizardControl page = null;
			foreach(System.Collections.DictionaryEntry pageEntry in pages)
			{
				page = pageEntry.Value as WizardControl;
				if (page != null)
				{
					page.setConnectionManager(ado);
				}
			}
		}
		#endregion Form controls
	}
}
