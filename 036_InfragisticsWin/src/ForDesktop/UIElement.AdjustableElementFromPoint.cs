using System;
using System.Drawing;

namespace Infragistics.Win
{
	public abstract partial class UIElement
	{
		/// <summary>
		/// The element at the point (this one or one below it) whose edge the user can drag to resize
		/// something, or null. Elements are not resizable unless a subclass says so.
		/// </summary>
		public virtual UIElement AdjustableElementFromPoint( Point point )
		{
			if ( this.PointInAdjustableArea( point ) )
				return this;
			foreach ( UIElement child in this.ChildElements )
			{
				UIElement found = child.AdjustableElementFromPoint( point );
				if ( found != null )
					return found;
			}
			return null;
		}
	}
}
