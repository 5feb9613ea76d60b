using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// A rectangular piece of a control's display. Elements form a tree below the control's main
	/// element; each knows its rectangle and its children.
	/// </summary>
	public abstract partial class UIElement
	{
		private UIElement parent;
		private Rectangle rect;
		private UIElementsCollection childElements;

		/// <summary>
		/// Creates an element below the given parent (null for a control's main element).
		/// </summary>
		protected UIElement( UIElement parent )
		{
			this.parent = parent;
		}

		/// <summary>
		/// The parent element.
		/// </summary>
		public UIElement Parent
		{
			get { return this.parent; }
			set { this.parent = value; }
		}

		/// <summary>
		/// The element's rectangle in the control's client coordinates.
		/// </summary>
		public virtual Rectangle Rect
		{
			get { return this.rect; }
			set { this.rect = value; }
		}

		/// <summary>
		/// The rectangle inside the borders (the borders are one pixel wide when shown).
		/// </summary>
		public virtual Rectangle RectInsideBorders
		{
			get { return this.Rect; }
		}

		/// <summary>
		/// The child elements.
		/// </summary>
		public UIElementsCollection ChildElements
		{
			get
			{
				if ( this.childElements == null )
					this.childElements = new UIElementsCollection();
				return this.childElements;
			}
		}

		/// <summary>
		/// The control the element tree belongs to.
		/// </summary>
		public virtual Control Control
		{
			get { return this.parent != null ? this.parent.Control : null; }
		}

		/// <summary>
		/// True when the element is enabled.
		/// </summary>
		public virtual bool Enabled
		{
			get { return this.parent == null || this.parent.Enabled; }
		}

		/// <summary>
		/// Returns the first element of the given type below this one (depth first), or null.
		/// </summary>
		public UIElement GetDescendant( Type type )
		{
			if ( this.childElements == null )
				return null;
			foreach ( UIElement child in this.childElements )
			{
				if ( type.IsInstanceOfType( child ) )
					return child;
				UIElement found = child.GetDescendant( type );
				if ( found != null )
					return found;
			}
			return null;
		}

		/// <summary>
		/// Returns the first element of the given type below this one whose context is the given
		/// object (any context when it is null), or null.
		/// </summary>
		public UIElement GetDescendant( Type type, object context )
		{
			if ( this.childElements == null )
				return null;
			foreach ( UIElement child in this.childElements )
			{
				if ( type.IsInstanceOfType( child ) && ( context == null || object.Equals( child.GetContext(), context ) ) )
					return child;
				UIElement found = child.GetDescendant( type, context );
				if ( found != null )
					return found;
			}
			return null;
		}

		/// <summary>
		/// The element that has captured the mouse in this element's control, or null.
		/// </summary>
		public virtual UIElement ElementWithMouseCapture
		{
			get { return this.parent != null ? this.parent.ElementWithMouseCapture : this.elementWithMouseCapture; }
			set { if ( this.parent != null ) this.parent.ElementWithMouseCapture = value; else this.elementWithMouseCapture = value; }
		}
		private UIElement elementWithMouseCapture;

		/// <summary>
		/// Returns the nearest ancestor (or this element) of the given type.
		/// </summary>
		public UIElement GetAncestor( Type type )
		{
			UIElement element = this.parent;
			while ( element != null && !type.IsInstanceOfType( element ) )
				element = element.parent;
			return element;
		}

		/// <summary>
		/// Repaints the element's area of the control.
		/// </summary>
		public virtual void Invalidate()
		{
			Control control = this.Control;
			if ( control != null && control.IsHandleCreated )
				control.Invalidate( this.Rect );
		}
	}

	/// <summary>
	/// The child elements of an element.
	/// </summary>
	public partial class UIElementsCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();

		/// <summary>
		/// The number of elements.
		/// </summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>
		/// The element at the index.
		/// </summary>
		public UIElement this[ int index ] { get { return (UIElement)this.list[ index ]; } }

		/// <summary>
		/// Adds an element.
		/// </summary>
		public void Add( UIElement element ) { this.list.Add( element ); }

		/// <summary>
		/// Removes every element.
		/// </summary>
		public void Clear() { this.list.Clear(); }

		/// <summary>
		/// Removes the element at the index.
		/// </summary>
		public void RemoveAt( int index ) { this.list.RemoveAt( index ); }

		/// <summary>
		/// Enumerates the elements.
		/// </summary>
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// The main element of a control.
	/// </summary>
	public partial class ControlUIElementBase : UIElement
	{
		private Control control;

		/// <summary>
		/// Creates the main element of the control.
		/// </summary>
		public ControlUIElementBase( Control control ) : base( null )
		{
			this.control = control;
		}

		/// <summary>
		/// The control.
		/// </summary>
		public override Control Control { get { return this.control; } }

		/// <summary>
		/// The control's client rectangle.
		/// </summary>
		public override Rectangle Rect
		{
			get { return this.control != null ? this.control.ClientRectangle : base.Rect; }
			set { base.Rect = value; }
		}

		/// <summary>
		/// Enabled when the control is.
		/// </summary>
		public override bool Enabled { get { return this.control == null || this.control.Enabled; } }
	}

	/// <summary>
	/// The area where an editor shows and edits its text.
	/// </summary>
	public partial class EditAreaUIElement : UIElement
	{
		/// <summary>
		/// Creates the edit area.
		/// </summary>
		public EditAreaUIElement( UIElement parent ) : base( parent ) { }

		/// <summary>
		/// The parent's area inside the borders.
		/// </summary>
		public override Rectangle Rect
		{
			get { return this.Parent != null ? this.Parent.RectInsideBorders : base.Rect; }
			set { base.Rect = value; }
		}
	}
}
