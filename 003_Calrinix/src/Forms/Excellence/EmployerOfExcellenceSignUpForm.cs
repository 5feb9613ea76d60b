/*
 * A modal dialog that collects a contact name, company, phone number and a twice-typed email,
 * records a scheme application through the database layer, then sends a registration to a web
 * service on a background thread. setConnectionManager must be called first, because apply()
 * returns false while no connection manager is set. After a successful local application, the form
 * reads an XML file beside the executable, merges its values with the typed fields, and passes
 * them to a BackgroundWorker. The worker's completion handler re-enables the controls and closes
 * the dialog on success. Printing shares pageCount, finishedText and printStream across BeginPrint
 * and PrintPage so the terms text can run over several pages, and setTermsConditionsMode hides the
 * confirmation, email and Apply controls for read-only viewing.
 */
using Calrinix.Workflow;
using Infragistics.Win.Misc;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Calrinix.Forms.Excellence
{
	public class EmployerOfExcellenceSignUpForm : Form
	{
		#region Members

		private IContainer components;
		private UltraButton cancelButton;
		private UltraPictureBox excellencePictureBox;
		private RichTextBox rtfNotes;
		private UltraCheckEditor confirmation;
		private UltraButton applyButton;
		private UltraLabel emailLabel;
		private UltraTextEditor email;
		private UltraTextEditor emailConfirm;
		private UltraLabel emailConfirmLabel;
		private UltraButton printButton;
		private UltraPrintDocument ultraPrintDocument;
		private UltraPrintPreviewDialog ultraPrintPreviewDialog;
		private UltraTextEditor company;
		private UltraLabel ultraLabel1;
		private UltraTextEditor contactName;
		private UltraLabel ultraLabel2;
		private UltraTextEditor phone;
		private UltraLabel ultraLabel3;

		/// <summary>
		/// Shared printing helper. setConnectionManager gives it the company name, and BeginPrint
		/// resets its startRow for each print run.
		/// </summary>
		protected Calrinix.Printing.CalrinixPrinting calrinixPrinting = new Calrinix.Printing.CalrinixPrinting();
		/// <summary>
		/// False while part of printStream is still unprinted, which makes PrintPage request
		/// another page. BeginPrint resets it to true.
		/// </summary>
		protected bool finishedText = true;
		/// <summary>
		/// Stays null until setConnectionManager is called. While it is null, apply() skips all
		/// database work and returns false.
		/// </summary>
		private Calrinix.Ado.AdoConnectionManager adoManager;
		/// <summary>
		/// Pages emitted in the current print run. Page 1 alone gets the title, the criteria lines
		/// and the scheme image.
		/// </summary>
		private int pageCount = 0;
		/// <summary>
		/// Text still to print. BeginPrint fills it from the notes box, and outputStream clears it
		/// once the helper reports the text finished.
		/// </summary>
		protected string printStream = string.Empty;
		/// <summary>
		/// A new worker is created on each successful Apply, and its handlers are wired before it
		/// starts.
		/// </summary>
		private BackgroundWorker registerWorker;

		#endregion

		#region Construction and Disposal

		public EmployerOfExcellenceSignUpForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Methods

		/// <summary>
		/// Initialise the connection manager and get the current company name
		/// </summary>
		/// <param name="ado">Pointer to the connection manager</param>
		public void setConnectionManager( Calrinix.Ado.AdoConnectionManager ado )
		{
			// A null argument is stored as well, which leaves the form unable to apply and skips
			// the company lookup.
			adoManager = ado;

			if ( adoManager != null )
			{
				// attempt to get current company name
				Calrinix.Data.CompanyManagerData companyManager = new Calrinix.Data.CompanyManagerData();

				companyManager.setCompanyManagerAdo( adoManager.getCompanyManagerAdo() );
				System.Collections.ArrayList companyList = companyManager.getCompanyList();

				// Only the first company record is used. An empty list leaves the helper's company
				// name as it was.
				if ( companyList.Count > 0 )
				{
					// The as-cast gives null for an item that is not CompanyData, and that case is
					// skipped.
					Calrinix.Data.CompanyData companyRecord = companyList[ 0 ] as Calrinix.Data.CompanyData;

					if ( companyRecord != null )
					{
 						calrinixPrinting.setCompanyName( companyRecord.getName() );
					}
				}
			}
		}

		/// <summary>
		/// User has indicated acceptance of the Excellence scheme
		/// </summary>
		/// <param name="sender">standard sender object</param>
		/// <param name="e"></param>
		private void applyButton_Click( object sender, EventArgs e )
		{
			// Checks run in a fixed order: confirmation, contact, company, phone, email, then
			// email match. The first failure warns, focuses that field and stops without touching
			// the database.
			if ( !confirmation.Checked )
			{
				MessageBox.Show( "Please confirm that you have read and understood the application conditions.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			else
			{
				// IsNullOrEmpty lets whitespace-only entries through, so a single space counts as
				// a contact name.
				if ( string.IsNullOrEmpty( contactName.Text ) )
				{
					MessageBox.Show( "Please enter a contact name", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					contactName.Focus();
					return;
				}

				if ( string.IsNullOrEmpty( company.Text ) )
				{
					MessageBox.Show( "Please enter a company name", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					company.Focus();
					return;
				}

				if ( string.IsNullOrEmpty( phone.Text ) )
				{
					MessageBox.Show( "Please enter a phone number", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					phone.Focus();
					return;
				}

				// check email field entry
				if ( email.Text.Length == 0 )
				{
					MessageBox.Show( "Please enter contact email address.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					email.Focus();
					return;
				}
				else if ( string.Compare( email.Text, emailConfirm.Text ) != 0 )
				{
					MessageBox.Show( "The email addresses do not match.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					emailConfirm.Focus();
					return;
				}

				// Busy mode is set before apply(), which runs on the UI thread. Every branch below
				// restores the cursor and controls, except the worker branch, which leaves that to
				// RunWorkerCompleted.
				this.Cursor = Cursors.WaitCursor;
				SetFormBusyMode( true );
				bool registered = apply();
				
				if ( registered )
				{
					// Resolves to Xml\Excellence.xml under the executable's folder. If the file is
					// missing, apply() has already returned true, and the user only gets the
					// message below.
					string excellenceFile = System.IO.Path.Combine( System.IO.Path.GetDirectoryName( Application.ExecutablePath ), @"Xml\Excellence.xml" );
					if ( File.Exists( excellenceFile ) )
					{
						Calrinix.Data.ExcellenceManagerData manager = new Calrinix.Data.ExcellenceManagerData();

						try
						{
							// The file supplies most fields, including Email. Company, contact
							// name and phone come from the form's text boxes instead.
							Calrinix.Data.ExcellenceData regData = manager.readFromXml( excellenceFile );

							System.Diagnostics.Trace.WriteLine( "Sending registration to web service..." );
							Calrinix.EofE.WebExcellenceData data = new Calrinix.EofE.WebExcellenceData();

							data.CertifyUpdates = regData.getCertifyUpdates();
							data.ClientID = regData.getClientID();
							data.CompanyName = company.Text;
							data.ContactName = contactName.Text;
							data.DateAccepted = regData.getDateAccepted();
							data.DateApplied = regData.getDateApplied();
							data.Email = regData.getEmail();
							data.Employees = regData.getEmployees();
							data.Phone = phone.Text;
							data.StartersWithoutProcess = regData.getStartersWithoutProcess();
							data.Status = regData.getStatus();
							data.WithoutAppraisalScheduled = regData.getWithoutAppraisalScheduled();
							data.WithoutContracts = regData.getWithoutContracts();

							// Background worker to send the registration
							registerWorker = new BackgroundWorker();
							registerWorker.DoWork += new DoWorkEventHandler( registerWorker_DoWork );
							registerWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler( registerWorker_RunWorkerCompleted );
							// The data object travels as the worker argument, so DoWork reads no
							// controls. The form stays busy until the completion handler runs.
							registerWorker.RunWorkerAsync( data );

						}
						catch ( Exception ex)
						{
							// A failure reading the file or starting the worker is only traced,
							// with no message to the user, and the form is returned to its
							// editable state.
							System.Diagnostics.Trace.WriteLine( "Failed sending excellence data: " + ex.Message );
							this.Cursor = Cursors.Default;
							SetFormBusyMode( false );
						}
					}
					else
					{
						this.Cursor = Cursors.Default;
						SetFormBusyMode( false );
						MessageBox.Show( "Could not find " + excellenceFile + "\n\nPlease contact the Employersafe helpdesk for assistance.", Application.ProductName, MessageBoxButtons.OK );
					}

				}
				else
				{
					this.Cursor = Cursors.Default;
					SetFormBusyMode( false );
				}
			}
		}

		/// <summary>
		/// Set control states based upon whether the form is busy doing something
		/// </summary>
		/// <param name="busy">True if the form is busy</param>
		private void SetFormBusyMode( bool busy )
		{
			// Cancel is disabled as well, so the dialog cannot be dismissed while a registration
			// is in flight. The flag is inverted once and applied to every input and button.
			contactName.Enabled = !busy;
			company.Enabled = !busy;
			phone.Enabled = !busy;
			confirmation.Enabled = !busy;
			email.Enabled = !busy;
			emailConfirm.Enabled = !busy;
			printButton.Enabled = !busy;
			applyButton.Enabled = !busy;
			cancelButton.Enabled = !busy;
		}

		/// <summary>
		/// Handle completion of the registration
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">Event holding the result</param>
		private void registerWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			// Runs after DoWork finishes, on the thread that started the worker, here the UI
			// thread, so controls can be touched directly.
			this.Cursor = Cursors.Default;
			SetFormBusyMode( false );

			// Messages appear only for a bool result. Any other result shows nothing and leaves
			// the dialog open, with its controls already re-enabled.
			if ( e != null && e.Result != null && e.Result.GetType() == typeof( bool ) )
			{
				bool ok = (bool)e.Result;
				if ( !ok )
				{
					MessageBox.Show( Application.ProductName + " has failed to process your application. Please contact CALRINIX.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
				else
				{
					MessageBox.Show( "Thankyou for your application. It will be processed as soon as possible.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information );
					// Assigning DialogResult on a modally shown form closes it and returns OK to
					// the caller.
					DialogResult = DialogResult.OK;
				}
			}
		}

		/// <summary>
		/// Send the registration to the web service
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">Event holding the registration</param>
		private void registerWorker_DoWork( object sender, DoWorkEventArgs e )
		{
			// Runs on a worker thread and touches no controls. Any exception is converted to a
			// false result, so the completion handler shows the failure message.
			try
			{
				Calrinix.EofE.ExcellenceService webService = new Calrinix.EofE.ExcellenceService();

				e.Result = webService.RegisterForScheme( (Calrinix.EofE.WebExcellenceData)e.Argument );
			}
			catch ( Exception ex )
			{
				System.Diagnostics.Trace.WriteLine( "EofE registerWorker exception: " + ex.Message );
				e.Result = false;
			}
		}

		/// <summary>
		/// Apply for the excellence scheme
		/// </summary>
		/// <returns>True if the attempt to apply succeeded</returns>
		private bool apply()
		{
			// Stays false when there is no connection manager, no client ID, or an exception, so
			// all three cases look the same to the caller.
			bool result = false;

			if ( adoManager != null )
			{
				try
				{
					// set access to the management data (must be done before any database communication) 
					String applicationClientID = String.Empty;
					Calrinix.Data.FtpSettingsManagerData ftpManager = new Calrinix.Data.FtpSettingsManagerData();

					ftpManager.setFtpSettingsManagerAdo( adoManager.getFtpSettingsManagerAdo() );
					// Only the settings record with ID 0 is read. If it is missing or has an empty
					// client ID, the result is false with no message shown.
					Calrinix.Data.FtpSettingsData settings = ftpManager.getFtpSettings( 0 );

					// pre-v6 compatibility with default Ftp settings table
					if ( settings != null )
					{
						applicationClientID = settings.getClientID();
					}

					if ( applicationClientID.Length > 0 )
					{
						Calrinix.Data.ExcellenceManagerData manager = new Calrinix.Data.ExcellenceManagerData();

						manager.setManagerAdo( adoManager );
						// The email is taken from the form's email box, which has already been
						// checked against its confirmation.
						result = manager.applyForExcellence( applicationClientID, email.Text, true );
					}
				}
				catch ( Exception ex )
				{
					// The exception text is appended to the warning, and the method still returns
					// false.
					MessageBox.Show( Application.ProductName + " has failed to process your application. Please contact CALRINIX.\n" +
														ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}
			}

			return result;
		}

		/// <summary>
		/// Initialise the form
		/// </summary>
		/// <param name="sender">standard sender object</param>
		/// <param name="e"></param>
		private void EmployerOfExcellenceSignUpForm_Load( object sender, EventArgs e )
		{
			// Builds the terms as RTF. The 1500 is only an initial capacity, and the builder grows
			// as needed.
			StringBuilder dialogText = new StringBuilder( 1500 );

			// The font table defines f1 as Symbol, which the bullet paragraphs select through pnf1
			// for their bullet glyphs.
			dialogText.Append( @"{\rtf1 {\fonttbl{\f1\fnil\fcharset2 Symbol;}}" );
			dialogText.Append( @"{\b Welcome to the Employer of Excellence Scheme}{\par}{\par}" );
			dialogText.Append( @"Welcome to the CALRINIX 'Employer of Excellence' Accreditation Scheme - a symbol of achieving 'Best Practice' within the workplace, whilst clearly demonstrating to employees, customers and suppliers that your approach to managing staff is undertaken in a fair and consistent way." );
			dialogText.Append( @"{\par}{\par}" );
			dialogText.Append( @"'Employer of Excellence' is easy to accomplish and maintain by using Employersafe as the key tool." );
			dialogText.Append( @"{\par}{\par}" );
			dialogText.Append( @"For quick and easy accreditation, simply read the requirements below and enter your email address. We will email your acceptance details to you within 48 hours." );
			dialogText.Append( @"{\par}{\par}" );
			dialogText.Append( @"{\b Employer of Excellence Scheme Requirements}{\par}{\par}" );
			dialogText.Append( @"In signing up to the 'Employer of Excellence' scheme you agree to:" );
			// Starts a hanging-indent block for the bullets. It is closed after the last item by
			// pard with zero indents.
			dialogText.Append( @"{\par}{\par}\pard \ql \fi-360\li720\ri0" );
			dialogText.Append( @"{\*\pn\pnlvlblt\pnf1\pnindent0}Promote best practice within the workplace for the welfare of the business and its employees." );
			dialogText.Append( @"{\par\pard\par}" );
			dialogText.Append( @"{\*\pn\pnlvlblt\pnf1\pnindent0}Issue all of your employees with contracts of employment that have been certified by CALRINIX." );
			dialogText.Append( @"{\par\pard\par}" );
			dialogText.Append( @"{\*\pn\pnlvlblt\pnf1\pnindent0}Use the Employersafe system on a daily basis to manage your employee details." );
			dialogText.Append( @"{\par\pard\par}" );
			dialogText.Append( @"{\*\pn\pnlvlblt\pnf1\pnindent0}Use the New Starter procedure within Employersafe for all new starters." );
			dialogText.Append( @"{\par\pard\par}" );
			dialogText.Append( @"{\*\pn\pnlvlblt\pnf1\pnindent0}Act to resolve any issues identified by the Employersafe Proactive Warning System within a reasonable period of time." );
			dialogText.Append( @"{\par}\pard \ql \li0\ri0{\par}" );
			dialogText.Append( @"By signing up to the Employer of Excellence scheme you are agreeing to follow these requirements. These requirements, combined with the unique service from CALRINIX, are designed to build best practice within your organisation and to keep you safe from the common pitfalls that can result in employment law issues." );
			dialogText.Append( @"{\par\par}" );
			dialogText.Append( @"In order to maintain the high standard of the Employer of Excellence Accreditation Scheme, CALRINIX reserve the right from time to time to amend or add requirements." );
			dialogText.Append( @"{\par}{\par}" );
			dialogText.Append( @"}}" );

			// Assigning Rtf replaces any previous contents, so reloading the form does not
			// duplicate the text.
			rtfNotes.Rtf = dialogText.ToString();

			// prepare printing
		 calrinixPrinting.initialisePrintDocument( ultraPrintDocument, this.Text );

			Activate();	
		}

		/// <summary>
		/// Shows a simplified view of the dialog for Terms and Conditions viewing.
		/// </summary>
		public void setTermsConditionsMode()
		{
			// Each control is both hidden and disabled. printCriteria tests applyButton.Enabled to
			// leave out the confirmation and email lines in this mode.
			this.confirmation.Visible = false;
			this.confirmation.Enabled = false;
			this.emailLabel.Visible = false;
			this.emailLabel.Enabled = false;
			this.email.Visible = false;
			this.email.Enabled = false;
			this.emailConfirmLabel.Visible = false;
			this.emailConfirmLabel.Enabled = false;
			this.emailConfirm.Visible = false;
			this.emailConfirm.Enabled = false;
			this.applyButton.Visible = false;
			this.applyButton.Enabled = false;

			this.Text = "Employer of Excellence Terms and Conditions";
			// Stretches the notes box down to 7 pixels above the buttons. With the designer
			// values, the bottom is 142+187=329 and the gap is 534-329-7=198, so the height
			// becomes 385.
			this.rtfNotes.Size = new Size( this.rtfNotes.Width, this.rtfNotes.Height + ( this.applyButton.Top - this.rtfNotes.Bottom - 7 ) );
		}

		#region Printing

		/// <summary>
		/// Print button click handler
		/// </summary>
		/// <param name="sender">standard sender object</param>
		/// <param name="e"></param>
		private void printButton_Click( object sender, EventArgs e )
		{
			// The dialog only picks a printer. Its settings are copied to the document, and the
			// preview is shown instead of printing straight away.
			PrintDialog pd = new PrintDialog();

			pd.AllowPrintToFile = false;
			pd.Document = ultraPrintDocument;
			pd.PrinterSettings.Collate = true;
			if ( pd.ShowDialog() == DialogResult.OK )
			{
				ultraPrintDocument.PrinterSettings = pd.PrinterSettings;
				ultraPrintPreviewDialog.WindowState = FormWindowState.Maximized;
				ultraPrintPreviewDialog.ShowDialog( this );
			}
		}

		/// <summary>
		/// Handle begin printing
		/// </summary>
		/// <param name="sender">standard sender object</param>
		/// <param name="e"></param>
		private void ultraPrintDocument_BeginPrint( object sender, PrintEventArgs e )
		{
			// BeginPrint fires for every render, including each preview, so all per-run state is
			// reset here before PrintPage runs.
			this.Cursor = Cursors.WaitCursor;

			// reset the individual printing objects
			calrinixPrinting.startRow = 0;
			pageCount = 0;
			finishedText = true;
			// Uses the plain Text of the notes box, so the printout carries no RTF bold, bullets
			// or indents.
			printStream = rtfNotes.Text;
		}

		/// <summary>
		/// Handle end printing
		/// </summary>
		/// <param name="sender">standard sender object</param>
		/// <param name="e"></param>
		private void ultraPrintDocument_EndPrint( object sender, PrintEventArgs e )
		{
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Print the criteria used for this information
		/// </summary>
		/// <param name="marginBounds">Region to print within</param>
		/// <param name="g">Graphics object</param>
		/// <returns>printed height in pixels</returns>
		protected int printCriteria( Rectangle marginBounds, Graphics g )
		{
			// marginBounds is a struct copy, so moving its Y down after each line does not affect
			// the caller's rectangle. Only the summed height is returned.
			int printedHeight = 0;
			string workString = string.Empty;
			Font headerFont = new Font( "Tahoma", 14 );
			DateTime thisDay = DateTime.Today;

			workString = "Date: " + thisDay.ToShortDateString();
			int nextHeight = calrinixPrinting.printLine( workString, headerFont, Color.Black, marginBounds, g );
			marginBounds.Y += nextHeight;
			printedHeight += nextHeight;

			// A disabled Apply button marks terms mode. Busy mode also disables it, but Print is
			// disabled then too.
			if ( applyButton.Enabled )
			{
				workString = string.Format( "{0}: {1}", confirmation.Text, confirmation.Checked ? "Yes" : "No" );
				nextHeight = calrinixPrinting.printLine( workString, headerFont, Color.Black, marginBounds, g );
				marginBounds.Y += nextHeight;
				printedHeight += nextHeight;

				workString = "Email: " + email.Text;
				nextHeight = calrinixPrinting.printLine( workString, headerFont, Color.Black, marginBounds, g );
				marginBounds.Y += nextHeight;
				printedHeight += nextHeight;
			}

			return printedHeight;
		}

		/// <summary>
		/// Render the RTF notes to the printer
		/// </summary>
		/// <param name="printRect">Printable region</param>
		/// <param name="g">Graphics surface holder</param>
		/// <returns>Height of printed area in pixels</returns>
		protected int outputStream( Rectangle printRect, Graphics g )
		{
			// Returns 0 once the text is finished. Otherwise it returns the printed height plus 10
			// pixels of padding.
			int printedHeight = 0;

			if ( printStream.Length > 0 )
			{
				// The helper fills printedHeight through ref and returns whether all of the text
				// fitted.
				finishedText = calrinixPrinting.printString( printStream, calrinixPrinting.defaultFont, Color.Black, printRect, g, ref printedHeight );
				printedHeight += 10;		// add some padding following the RTF

				if ( finishedText )
				{
					printStream = string.Empty;
				}
			}

			return printedHeight;
		}

		/// <summary>
		/// Handle printing of the excellence details
		/// </summary>
		/// <param name="sender">standard sender object</param>
		/// <param name="e"></param>
		private void ultraPrintDocument_PrintPage( object sender, PrintPageEventArgs e )
		{
			pageCount++;

			Rectangle marginBounds = e.MarginBounds;
			Graphics g = e.Graphics;
			int usedHeight = 0;

			// On page 1, each block moves the top down and shrinks the height by the same amount.
			// For example, a title 30 high consumes 35 before the criteria start.
			if ( pageCount == 1 )		// Title page
			{
				// add title text
				usedHeight = calrinixPrinting.printTitle( marginBounds, g, this.Text ) + 5;
				marginBounds.Y += usedHeight;
				marginBounds.Height -= usedHeight;

				// add criteria used
				usedHeight = printCriteria( marginBounds, g ) + 10;
				marginBounds.Y += usedHeight;
				marginBounds.Height -= usedHeight;

				//image on first page
				Image excellenceImage = (Image)excellencePictureBox.Image;
				// Centres the image: a margin at X=100 and 650 wide gives a centre of 425, so an
				// image 344 wide starts at 253.
				int imageCenter = marginBounds.X + marginBounds.Width / 2;
				int imageLeft = imageCenter - excellenceImage.Width / 2;

				Rectangle printableImage = new Rectangle( imageLeft, marginBounds.Y, excellenceImage.Width, excellenceImage.Height );
				// The image is drawn at its own size within a rectangle matching its dimensions,
				// and 10 pixels of spacing are added below it.
				usedHeight = calrinixPrinting.printImage( excellenceImage, printableImage, g, false ) + 10;
				marginBounds.Y += usedHeight;
				marginBounds.Height -= usedHeight;
			}

			// Print as much notes as can fit
			usedHeight = outputStream( marginBounds, g );
			marginBounds.Y += usedHeight;
			marginBounds.Height -= usedHeight;

			// HasMorePages starts false on each page, so the run ends on the first page where the
			// text is reported finished.
			if ( !finishedText )
			{
				e.HasMorePages = true;
			}
		}

		#endregion

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( EmployerOfExcellenceSignUpForm ) );
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			this.excellencePictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.rtfNotes = new System.Windows.Forms.RichTextBox();
			this.confirmation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.applyButton = new Infragistics.Win.Misc.UltraButton();
			this.emailLabel = new Infragistics.Win.Misc.UltraLabel();
			this.email = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.emailConfirm = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.emailConfirmLabel = new Infragistics.Win.Misc.UltraLabel();
			this.printButton = new Infragistics.Win.Misc.UltraButton();
			this.ultraPrintDocument = new Infragistics.Win.Printing.UltraPrintDocument( this.components );
			this.ultraPrintPreviewDialog = new Infragistics.Win.Printing.UltraPrintPreviewDialog( this.components );
			this.company = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.contactName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.phone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.email)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emailConfirm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.company)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contactName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.phone)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point( 407, 534 );
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size( 75, 23 );
			this.cancelButton.TabIndex = 40;
			this.cancelButton.Text = "Cancel";
			// 
			// excellencePictureBox
			// 
			this.excellencePictureBox.BorderShadowColor = System.Drawing.Color.Empty;
			this.excellencePictureBox.Image = ( (object)( resources.GetObject( "excellencePictureBox.Image" ) ) );
			this.excellencePictureBox.Location = new System.Drawing.Point( 75, 12 );
			this.excellencePictureBox.Name = "excellencePictureBox";
			this.excellencePictureBox.Size = new System.Drawing.Size( 344, 112 );
			this.excellencePictureBox.TabIndex = 9;
			// 
			// rtfNotes
			// 
			this.rtfNotes.BackColor = System.Drawing.Color.AliceBlue;
			this.rtfNotes.Location = new System.Drawing.Point( 12, 142 );
			this.rtfNotes.Name = "rtfNotes";
			this.rtfNotes.ReadOnly = true;
			this.rtfNotes.Size = new System.Drawing.Size( 470, 187 );
			this.rtfNotes.TabIndex = 100;
			// 
			// confirmation
			// 
			this.confirmation.Location = new System.Drawing.Point( 95, 335 );
			this.confirmation.Name = "confirmation";
			this.confirmation.Size = new System.Drawing.Size( 312, 20 );
			this.confirmation.TabIndex = 1;
			this.confirmation.Text = "I confirm I have read and understood the above conditions";
			// 
			// applyButton
			// 
			this.applyButton.Location = new System.Drawing.Point( 210, 534 );
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size( 75, 23 );
			this.applyButton.TabIndex = 29;
			this.applyButton.Text = "Apply";
			this.applyButton.Click += new System.EventHandler( this.applyButton_Click );
			// 
			// emailLabel
			// 
			this.emailLabel.Location = new System.Drawing.Point( 78, 470 );
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.Size = new System.Drawing.Size( 122, 16 );
			this.emailLabel.TabIndex = 2;
			this.emailLabel.Text = "Email address:";
			// 
			// email
			// 
			this.email.Location = new System.Drawing.Point( 211, 468 );
			this.email.Name = "email";
			this.email.Size = new System.Drawing.Size( 206, 21 );
			this.email.TabIndex = 20;
			// 
			// emailConfirm
			// 
			this.emailConfirm.Location = new System.Drawing.Point( 211, 494 );
			this.emailConfirm.Name = "emailConfirm";
			this.emailConfirm.Size = new System.Drawing.Size( 206, 21 );
			this.emailConfirm.TabIndex = 25;
			// 
			// emailConfirmLabel
			// 
			this.emailConfirmLabel.Location = new System.Drawing.Point( 78, 496 );
			this.emailConfirmLabel.Name = "emailConfirmLabel";
			this.emailConfirmLabel.Size = new System.Drawing.Size( 127, 16 );
			this.emailConfirmLabel.TabIndex = 4;
			this.emailConfirmLabel.Text = "Confirm email address:";
			// 
			// printButton
			// 
			this.printButton.Location = new System.Drawing.Point( 12, 534 );
			this.printButton.Name = "printButton";
			this.printButton.Size = new System.Drawing.Size( 75, 23 );
			this.printButton.TabIndex = 35;
			this.printButton.Text = "Print";
			this.printButton.Click += new System.EventHandler( this.printButton_Click );
			// 
			// ultraPrintDocument
			// 
			this.ultraPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler( this.ultraPrintDocument_BeginPrint );
			this.ultraPrintDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler( this.ultraPrintDocument_EndPrint );
			this.ultraPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler( this.ultraPrintDocument_PrintPage );
			// 
			// ultraPrintPreviewDialog
			// 
			this.ultraPrintPreviewDialog.Document = this.ultraPrintDocument;
			this.ultraPrintPreviewDialog.Name = "ultraPrintPreviewDialog";
			this.ultraPrintPreviewDialog.PreviewSettings.PageNumberDisplayStyle = Infragistics.Win.Printing.PageNumberDisplayStyle.PageNumberOnly;
			this.ultraPrintPreviewDialog.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Default;
			// 
			// company
			// 
			this.company.Location = new System.Drawing.Point( 211, 398 );
			this.company.Name = "company";
			this.company.Size = new System.Drawing.Size( 206, 21 );
			this.company.TabIndex = 10;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point( 78, 400 );
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size( 122, 16 );
			this.ultraLabel1.TabIndex = 11;
			this.ultraLabel1.Text = "Company:";
			// 
			// contactName
			// 
			this.contactName.Location = new System.Drawing.Point( 211, 371 );
			this.contactName.Name = "contactName";
			this.contactName.Size = new System.Drawing.Size( 206, 21 );
			this.contactName.TabIndex = 5;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point( 78, 373 );
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size( 122, 16 );
			this.ultraLabel2.TabIndex = 13;
			this.ultraLabel2.Text = "Contact name:";
			// 
			// phone
			// 
			this.phone.Location = new System.Drawing.Point( 211, 425 );
			this.phone.Name = "phone";
			this.phone.Size = new System.Drawing.Size( 206, 21 );
			this.phone.TabIndex = 15;
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point( 78, 427 );
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size( 122, 16 );
			this.ultraLabel3.TabIndex = 15;
			this.ultraLabel3.Text = "Phone number:";
			// 
			// EmployerOfExcellenceSignUpForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size( 494, 568 );
			this.ControlBox = false;
			this.Controls.Add( this.phone );
			this.Controls.Add( this.ultraLabel3 );
			this.Controls.Add( this.contactName );
			this.Controls.Add( this.ultraLabel2 );
			this.Controls.Add( this.company );
			this.Controls.Add( this.ultraLabel1 );
			this.Controls.Add( this.printButton );
			this.Controls.Add( this.emailConfirm );
			this.Controls.Add( this.emailConfirmLabel );
			this.Controls.Add( this.email );
			this.Controls.Add( this.emailLabel );
			this.Controls.Add( this.applyButton );
			this.Controls.Add( this.confirmation );
			this.Controls.Add( this.rtfNotes );
			this.Controls.Add( this.excellencePictureBox );
			this.Controls.Add( this.cancelButton );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "EmployerOfExcellenceSignUpForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Employer of Excellence Sign Up";
			this.Load += new System.EventHandler( this.EmployerOfExcellenceSignUpForm_Load );
			( (System.ComponentModel.ISupportInitialize)( this.email ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.emailConfirm ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.company ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.contactName ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.phone ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion
	}
}
