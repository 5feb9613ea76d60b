// Stand-in for the Infragistics.Win.UltraWinEditors library (outside code no registry serves): the editors the
// desktop screens use, written from their callers on the standard Windows Forms controls. Each editor holds the
// value the screens set and read and raises ValueChanged when it changes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Copies the colours and font of an appearance onto a standard control.
	/// </summary>
	internal static class AppearanceApplier
	{
		internal static void Apply( Control control, Infragistics.Win.Appearance appearance )
		{
			if ( appearance == null )
				return;
			if ( !appearance.BackColor.IsEmpty )
				control.BackColor = appearance.BackColor;
			if ( !appearance.ForeColor.IsEmpty )
				control.ForeColor = appearance.ForeColor;
			Font font = appearance.FontData.CreateFont( control.Font );
			if ( font != null )
				control.Font = font;
		}
	}

	/// <summary>
	/// A text box whose Value is its text.
	/// </summary>
	public class TextEditorControlBase : TextBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

		/// <summary>Raised when the text changes.</summary>
		public event EventHandler ValueChanged;

		public object Value
		{
			get { return this.Text; }
			set { this.Text = value == null ? string.Empty : value.ToString(); }
		}

		public Infragistics.Win.Appearance Appearance
		{
			get { return this.appearance; }
			set { this.appearance = value; AppearanceApplier.Apply( this, value ); }
		}

		public ScrollBars Scrollbars { get { return this.ScrollBars; } set { this.ScrollBars = value; } }

		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			if ( this.ValueChanged != null )
				this.ValueChanged( this, EventArgs.Empty );
		}
	}

	public class UltraTextEditor : TextEditorControlBase
	{
	}

	/// <summary>
	/// A text box holding a number between MinValue and MaxValue; Value is the number (null when empty).
	/// </summary>
	public class UltraWinEditorMaskedControlBase : TextBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
		private char promptChar = '_';
		private ButtonDisplayStyle spinButtonDisplayStyle = ButtonDisplayStyle.Never;

		/// <summary>Raised when the value changes.</summary>
		public event EventHandler ValueChanged;

		public Infragistics.Win.Appearance Appearance
		{
			get { return this.appearance; }
			set { this.appearance = value; AppearanceApplier.Apply( this, value ); }
		}

		public char PromptChar { get { return this.promptChar; } set { this.promptChar = value; } }

		public ButtonDisplayStyle SpinButtonDisplayStyle { get { return this.spinButtonDisplayStyle; } set { this.spinButtonDisplayStyle = value; } }

		/// <summary>
		/// The number shown, converted to the editor's type; null when the text is no number.
		/// </summary>
		protected object NumberValue
		{
			get
			{
				decimal number;
				if ( decimal.TryParse( this.Text.Trim().TrimStart( '£', '$' ), NumberStyles.Any, CultureInfo.CurrentCulture, out number ) )
					return number;
				return null;
			}
			set
			{
				this.Text = value == null || value is DBNull ? string.Empty : Convert.ToDecimal( value, CultureInfo.CurrentCulture ).ToString( this.Format, CultureInfo.CurrentCulture );
			}
		}

		/// <summary>
		/// The format the number is shown in.
		/// </summary>
		protected virtual string Format { get { return "G"; } }

		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			if ( this.ValueChanged != null )
				this.ValueChanged( this, EventArgs.Empty );
		}
	}

	/// <summary>
	/// An editor of a money amount: Value is a decimal (0 when empty).
	/// </summary>
	public class UltraCurrencyEditor : UltraWinEditorMaskedControlBase
	{
		private decimal minValue = decimal.MinValue;
		private decimal maxValue = decimal.MaxValue;

		public decimal MinValue { get { return this.minValue; } set { this.minValue = value; } }

		public decimal MaxValue { get { return this.maxValue; } set { this.maxValue = value; } }

		public decimal Value
		{
			get
			{
				object number = this.NumberValue;
				return number == null ? 0m : (decimal)number;
			}
			set { this.NumberValue = value; }
		}

		protected override string Format { get { return "0.00"; } }
	}

	/// <summary>
	/// An editor of a number of NumericType: Value is an int or a double (null when empty).
	/// </summary>
	public class UltraNumericEditor : UltraWinEditorMaskedControlBase
	{
		private object minValue = int.MinValue;
		private object maxValue = int.MaxValue;
		private NumericType numericType = NumericType.Integer;

		public object MinValue { get { return this.minValue; } set { this.minValue = value; } }

		public object MaxValue { get { return this.maxValue; } set { this.maxValue = value; } }

		public NumericType NumericType { get { return this.numericType; } set { this.numericType = value; } }

		/// <summary>
		/// The input mask (n = digit); its decimal places give the format the number is shown in.
		/// </summary>
		public string MaskInput { get; set; }

		protected override string Format
		{
			get
			{
				int point = this.MaskInput == null ? -1 : this.MaskInput.LastIndexOf( '.' );
				return point < 0 ? "G" : "0." + new string( '0', this.MaskInput.Length - point - 1 );
			}
		}

		public object Value
		{
			get
			{
				object number = this.NumberValue;
				if ( number == null )
					return null;
				if ( this.numericType == NumericType.Integer )
					return Convert.ToInt32( number );
				if ( this.numericType == NumericType.Double )
					return Convert.ToDouble( number );
				return number;
			}
			set { this.NumberValue = value; }
		}
	}

	/// <summary>
	/// A date editor whose Value is a DateTime or null (shown blank).
	/// </summary>
	public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private object value;
		private char promptChar = '_';
		private bool readOnly;
		private bool setting;

		public UltraDateTimeEditor()
		{
			this.Format = DateTimePickerFormat.Short;
			this.value = base.Value;
		}

		public new object Value
		{
			get { return this.value; }
			set
			{
				this.value = value is DBNull ? null : value;
				this.setting = true;
				try
				{
					if ( this.value is DateTime )
					{
						this.Format = DateTimePickerFormat.Short;
						base.Value = (DateTime)this.value;
					}
					else
					{
						this.Format = DateTimePickerFormat.Custom;
						this.CustomFormat = " ";
					}
				}
				finally
				{
					this.setting = false;
				}
			}
		}

		public char PromptChar { get { return this.promptChar; } set { this.promptChar = value; } }

		public bool ReadOnly { get { return this.readOnly; } set { this.readOnly = value; this.Enabled = !value; } }

		protected override void OnValueChanged( EventArgs eventargs )
		{
			if ( !this.setting )
			{
				this.value = base.Value;
				this.Format = DateTimePickerFormat.Short;
			}
			base.OnValueChanged( eventargs );
		}
	}

	/// <summary>
	/// A check box; CheckedValueChanged follows CheckedChanged.
	/// </summary>
	public class UltraCheckEditor : CheckBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

		/// <summary>Raised when Checked changes.</summary>
		public event EventHandler CheckedValueChanged;

		public new Infragistics.Win.Appearance Appearance
		{
			get { return this.appearance; }
			set { this.appearance = value; AppearanceApplier.Apply( this, value ); }
		}

		protected override void OnCheckedChanged( EventArgs e )
		{
			base.OnCheckedChanged( e );
			if ( this.CheckedValueChanged != null )
				this.CheckedValueChanged( this, EventArgs.Empty );
		}
	}

	/// <summary>
	/// A colour box: a click opens the colour dialog (unless read-only).
	/// </summary>
	public class UltraColorPicker : Control, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private Color color = Color.Empty;
		private Color defaultColor = Color.Empty;
		private bool nullable = true;
		private bool readOnly;

		/// <summary>Raised when Color changes.</summary>
		public event EventHandler ColorChanged;

		public Color Color
		{
			get { return this.color; }
			set
			{
				if ( this.color == value )
					return;
				this.color = value;
				this.Invalidate();
				if ( this.ColorChanged != null )
					this.ColorChanged( this, EventArgs.Empty );
			}
		}

		public Color DefaultColor { get { return this.defaultColor; } set { this.defaultColor = value; } }

		public bool Nullable { get { return this.nullable; } set { this.nullable = value; } }

		public bool ReadOnly { get { return this.readOnly; } set { this.readOnly = value; } }

		/// <summary>
		/// Puts the default colour back.
		/// </summary>
		public void ResetColor()
		{
			this.Color = this.defaultColor;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			Rectangle rect = new Rectangle( 2, 2, this.Width - 5, this.Height - 5 );
			using ( SolidBrush brush = new SolidBrush( this.color.IsEmpty ? this.BackColor : this.color ) )
				e.Graphics.FillRectangle( brush, rect );
			e.Graphics.DrawRectangle( SystemPens.ControlDark, rect );
		}

		protected override void OnClick( EventArgs e )
		{
			base.OnClick( e );
			if ( this.readOnly )
				return;
			using ( ColorDialog dialog = new ColorDialog() )
			{
				dialog.Color = this.color;
				if ( dialog.ShowDialog( this ) == DialogResult.OK )
					this.Color = dialog.Color;
			}
		}
	}

	/// <summary>
	/// A drop-down of value list items: Value is the data value of the selected item (or the typed text). Like the
	/// other text editors it derives from TextEditorControlBase (the screens' read-only switches unlock every such
	/// editor); a drop-down list box fills it.
	/// </summary>
	public class UltraComboEditor : TextEditorControlBase
	{
		private Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
		private Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();
		private Infragistics.Win.DropDownStyle dropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		private ComboBox box = new ComboBox();

		/// <summary>Raised when the selected item or the text changes.</summary>
		public new event EventHandler ValueChanged;

		public UltraComboEditor()
		{
			this.valueList.ValueListItems.Changed += new EventHandler( this.OnItemsChanged );
			// (a one-line text box keeps the height of one line of its font, whatever it is given)
			this.Multiline = true;
			this.BorderStyle = BorderStyle.None;
			this.TabStop = false;
			this.box.Dock = DockStyle.Fill;
			this.box.SelectedIndexChanged += delegate { this.RaiseValueChanged(); };
			this.box.TextChanged += delegate { if ( this.box.SelectedIndex < 0 ) this.RaiseValueChanged(); };
			this.box.MouseEnter += delegate( object sender, EventArgs e ) { this.OnMouseEnter( e ); };
			this.box.MouseLeave += delegate( object sender, EventArgs e ) { this.OnMouseLeave( e ); };
			this.Controls.Add( this.box );
		}

		public Infragistics.Win.ValueListItemsCollection Items { get { return this.valueList.ValueListItems; } }

		public Infragistics.Win.ValueList ValueList { get { return this.valueList; } }

		public new Infragistics.Win.Appearance Appearance
		{
			get { return this.appearance; }
			set { this.appearance = value; AppearanceApplier.Apply( this.box, value ); }
		}

		public Infragistics.Win.DropDownStyle DropDownStyle
		{
			get { return this.dropDownStyle; }
			set
			{
				this.dropDownStyle = value;
				this.box.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		public Infragistics.Win.ValueListSortStyle SortStyle
		{
			get { return this.valueList.SortStyle; }
			set { this.valueList.SortStyle = value; this.box.Sorted = value != Infragistics.Win.ValueListSortStyle.None; }
		}

		public override string Text { get { return this.box.Text; } set { this.box.Text = value; } }

		public override int MaxLength { get { return this.box.MaxLength; } set { this.box.MaxLength = value; } }

		public int MaxDropDownItems { get { return this.box.MaxDropDownItems; } set { this.box.MaxDropDownItems = value; } }

		public int SelectedIndex { get { return this.box.SelectedIndex; } set { this.box.SelectedIndex = value; } }

		public Infragistics.Win.ValueListItem SelectedItem
		{
			get { return this.box.SelectedItem as Infragistics.Win.ValueListItem; }
			set { this.box.SelectedItem = value; }
		}

		public new object Value
		{
			get
			{
				Infragistics.Win.ValueListItem item = this.SelectedItem;
				if ( item != null )
					return item.DataValue;
				return this.Text.Length == 0 ? null : this.Text;
			}
			set
			{
				Infragistics.Win.ValueListItem item = this.valueList.FindByDataValue( value );
				if ( item != null )
					this.box.SelectedItem = item;
				else
				{
					this.box.SelectedIndex = -1;
					this.Text = value == null ? string.Empty : value.ToString();
				}
			}
		}

		/// <summary>
		/// The index of the first item whose text starts with the text given, or -1.
		/// </summary>
		public int FindString( string text )
		{
			return this.box.FindString( text );
		}

		/// <summary>
		/// True when an item shows the text.
		/// </summary>
		public bool IsItemInList( string text )
		{
			foreach ( Infragistics.Win.ValueListItem item in this.Items )
			{
				if ( item.DisplayText == text )
					return true;
			}
			return false;
		}

		/// <summary>
		/// Removes every item.
		/// </summary>
		public void ResetItems()
		{
			this.Items.Clear();
		}

		/// <summary>
		/// Removes every item and the text.
		/// </summary>
		public new void Clear()
		{
			this.Items.Clear();
			this.Text = string.Empty;
		}

		/// <summary>
		/// Read-only leaves the list box showing its item but closed to the user.
		/// </summary>
		protected override void OnReadOnlyChanged( EventArgs e )
		{
			base.OnReadOnlyChanged( e );
			this.box.Enabled = !this.ReadOnly;
		}

		protected override void OnGotFocus( EventArgs e )
		{
			base.OnGotFocus( e );
			this.box.Focus();
		}

		private void OnItemsChanged( object sender, EventArgs e )
		{
			object selected = this.box.SelectedItem;
			this.box.Items.Clear();
			foreach ( Infragistics.Win.ValueListItem item in this.valueList.ValueListItems )
				this.box.Items.Add( item );
			if ( selected != null && this.box.Items.Contains( selected ) )
				this.box.SelectedItem = selected;
		}

		private void RaiseValueChanged()
		{
			if ( this.ValueChanged != null )
				this.ValueChanged( this, EventArgs.Empty );
		}
	}

	/// <summary>
	/// A set of option buttons, one per value list item: Value is the data value of the checked item.
	/// </summary>
	public class UltraOptionSet : Panel, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();
		private Infragistics.Win.Appearance itemAppearance = new Infragistics.Win.Appearance();
		private int checkedIndex = -1;
		private bool flatMode;
		private UIElementBorderStyle borderStyle;
		private Point itemOrigin = Point.Empty;
		private int itemSpacingHorizontal;
		private int itemSpacingVertical;

		/// <summary>Raised when another item is checked.</summary>
		public event EventHandler ValueChanged;

		public UltraOptionSet()
		{
			this.valueList.ValueListItems.Changed += new EventHandler( this.OnItemsChanged );
		}

		public Infragistics.Win.ValueListItemsCollection Items { get { return this.valueList.ValueListItems; } }

		public int CheckedIndex
		{
			get { return this.checkedIndex; }
			set
			{
				if ( this.checkedIndex == value )
					return;
				this.checkedIndex = value;
				for ( int i = 0; i < this.Controls.Count; i++ )
					( (RadioButton)this.Controls[ i ] ).Checked = i == value;
				if ( this.ValueChanged != null )
					this.ValueChanged( this, EventArgs.Empty );
			}
		}

		public Infragistics.Win.ValueListItem CheckedItem
		{
			get { return this.checkedIndex >= 0 && this.checkedIndex < this.Items.Count ? this.Items[ this.checkedIndex ] : null; }
		}

		public object Value
		{
			get
			{
				Infragistics.Win.ValueListItem item = this.CheckedItem;
				return item == null ? null : item.DataValue;
			}
			set { this.CheckedIndex = this.Items.IndexOf( this.valueList.FindByDataValue( value ) ); }
		}

		public bool FlatMode { get { return this.flatMode; } set { this.flatMode = value; } }

		public new UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				this.borderStyle = value;
				base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		public Infragistics.Win.Appearance ItemAppearance { get { return this.itemAppearance; } set { this.itemAppearance = value; } }

		public Point ItemOrigin { get { return this.itemOrigin; } set { this.itemOrigin = value; this.OnItemsChanged( this, EventArgs.Empty ); } }

		public int ItemSpacingHorizontal { get { return this.itemSpacingHorizontal; } set { this.itemSpacingHorizontal = value; this.OnItemsChanged( this, EventArgs.Empty ); } }

		public int ItemSpacingVertical { get { return this.itemSpacingVertical; } set { this.itemSpacingVertical = value; this.OnItemsChanged( this, EventArgs.Empty ); } }

		/// <summary>
		/// One radio button per item.
		/// </summary>
		private void OnItemsChanged( object sender, EventArgs e )
		{
			this.SuspendLayout();
			this.Controls.Clear();
			for ( int i = 0; i < this.Items.Count; i++ )
			{
				RadioButton button = new RadioButton();
				button.Text = this.Items[ i ].DisplayText;
				button.Checked = i == this.checkedIndex;
				button.Tag = i;
				button.CheckedChanged += new EventHandler( this.OnButtonCheckedChanged );
				this.Controls.Add( button );
			}
			this.ResumeLayout();
		}

		/// <summary>
		/// Lays the items out from ItemOrigin: in rows when there is horizontal spacing,
		/// an item that does not fit in the width going on the next line; else in a column.
		/// </summary>
		protected override void OnLayout( LayoutEventArgs e )
		{
			base.OnLayout( e );
			Point location = this.itemOrigin;
			int lineHeight = 0;
			foreach ( Control button in this.Controls )
			{
				// an item is its round glyph and its text; its button also takes the room after it (the spacing in a
				// row, the width in a column), which the radio button's own text layout needs; it is a pixel higher and
				// lower than its text (the designer's sets hold their items so: five 10 apart in 116)
				Size text = TextRenderer.MeasureText( button.Text, button.Font, Size.Empty, TextFormatFlags.NoPadding );
				Size size = new Size( text.Width + 20, Math.Max( text.Height, 13 ) + 2 );
				if ( this.itemSpacingHorizontal > 0 && location.X > this.itemOrigin.X && location.X + size.Width > this.ClientSize.Width )
				{
					location = new Point( this.itemOrigin.X, location.Y + lineHeight + this.itemSpacingVertical );
					lineHeight = 0;
				}
				int room = this.itemSpacingHorizontal > 0 ? size.Width + this.itemSpacingHorizontal : Math.Max( size.Width, this.ClientSize.Width - location.X );
				button.Bounds = new Rectangle( location, new Size( room, size.Height ) );
				if ( this.itemSpacingHorizontal > 0 )
					location.X += size.Width + this.itemSpacingHorizontal;
				else
					location.Y += size.Height + this.itemSpacingVertical;
				lineHeight = Math.Max( lineHeight, size.Height );
			}
		}

		private void OnButtonCheckedChanged( object sender, EventArgs e )
		{
			RadioButton button = (RadioButton)sender;
			if ( button.Checked )
				this.CheckedIndex = (int)button.Tag;
		}
	}

	/// <summary>
	/// A picture box that shows DefaultImage while it has no image of its own.
	/// </summary>
	public class UltraPictureBox : PictureBox
	{
		private Color borderShadowColor = Color.Empty;
		private Image defaultImage;
		private Infragistics.Win.ScaleImage scaleImage;

		public Color BorderShadowColor { get { return this.borderShadowColor; } set { this.borderShadowColor = value; } }

		public Image DefaultImage
		{
			get { return this.defaultImage; }
			set { this.defaultImage = value; this.Invalidate(); }
		}

		public Infragistics.Win.ScaleImage ScaleImage { get { return this.scaleImage; } set { this.scaleImage = value; } }

		// The screens set it from resources (an object) and read it back as an Image.
		public new object Image { get { return base.Image; } set { base.Image = value as Image; } }

		protected override void OnPaint( PaintEventArgs pe )
		{
			base.OnPaint( pe );
			if ( this.Image == null && this.defaultImage != null )
				pe.Graphics.DrawImage( this.defaultImage, 0, 0 );
		}
	}

	public enum NumericType { Integer, Double, Decimal }
}
