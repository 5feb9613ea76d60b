// Missing pieces of Infragistics.UltraGauge.Resources written from their callers (the annotations'
// Render and the gauges): the drawing primitives of a gauge scene and the scene that paints them.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// A shape of the scene: filled by its brush elements, outlined by its stroke element.
	/// </summary>
	public abstract class Primitive
	{
		private object element;
		private ArrayList brushElements = new ArrayList();
		private StrokeElement strokeElement;

		/// <summary>The gauge object this shape was drawn for.</summary>
		public object Element { get { return element; } set { element = value; } }

		/// <summary>The (first) brush element that fills the shape.</summary>
		public BrushElement BrushElement
		{
			get { return brushElements.Count > 0 ? (BrushElement)brushElements[0] : null; }
			set
			{
				brushElements.Clear();
				if (value != null)
					brushElements.Add(value);
			}
		}

		/// <summary>Fills the shape with every brush element of the collection, one over the other.</summary>
		public void SetBrushElements(BrushElementCollection brushes)
		{
			brushElements.Clear();
			if (brushes == null)
				return;
			foreach (BrushElement b in brushes)
				if (b != null)
					brushElements.Add(b);
		}

		public StrokeElement StrokeElement { get { return strokeElement; } set { strokeElement = value; } }

		/// <summary>The outline of the shape.</summary>
		protected abstract GraphicsPath GetPath();

		/// <summary>Paints the shape.</summary>
		public virtual void Render(Graphics g)
		{
			using (GraphicsPath path = this.GetPath())
			{
				if (path == null || path.PointCount == 0)
					return;
				RectangleF bounds = path.GetBounds();
				// A shape without area is not filled (gradient brushes cannot span it).
				if (bounds.Width > 0 && bounds.Height > 0)
				foreach (BrushElement brushElement in brushElements)
				{
					using (Brush brush = brushElement.GetBrush(brushElement.GetBrushBounds(bounds)))
					{
						if (brush != null)
							g.FillPath(brush, path);
					}
				}
				if (strokeElement != null)
				{
					using (Pen pen = strokeElement.GetPen(bounds))
					{
						if (pen != null)
							g.DrawPath(pen, path);
					}
				}
			}
		}

		/// <summary>A rectangle with corners rounded by radius.</summary>
		internal static GraphicsPath RoundedRectangle(RectangleF r, float radius)
		{
			GraphicsPath path = new GraphicsPath();
			if (r.Width <= 0 || r.Height <= 0)
				return path;
			radius = Math.Min(radius, Math.Min(r.Width, r.Height) / 2f);
			if (radius <= 0)
			{
				path.AddRectangle(r);
				return path;
			}
			float d = radius * 2f;
			path.AddArc(r.Left, r.Top, d, d, 180, 90);
			path.AddArc(r.Right - d, r.Top, d, d, 270, 90);
			path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
			path.AddArc(r.Left, r.Bottom - d, d, d, 90, 90);
			path.CloseFigure();
			return path;
		}
	}

	/// <summary>A rectangle; CornerExtent rounds its corners (0: square, 0.5: round ends).</summary>
	public class Box : Primitive
	{
		private Rectangle bounds;
		private double cornerExtent;

		public Rectangle Bounds { get { return bounds; } set { bounds = value; } }

		public double CornerExtent { get { return cornerExtent; } set { cornerExtent = value; } }

		protected override GraphicsPath GetPath()
		{
			return RoundedRectangle(bounds, (float)(cornerExtent * Math.Min(bounds.Width, bounds.Height)));
		}
	}

	/// <summary>An ellipse filling its bounds.</summary>
	public class Ellipse : Primitive
	{
		private Rectangle bounds;

		public Rectangle Bounds { get { return bounds; } set { bounds = value; } }

		protected override GraphicsPath GetPath()
		{
			GraphicsPath path = new GraphicsPath();
			if (bounds.Width > 0 && bounds.Height > 0)
				path.AddEllipse(bounds);
			return path;
		}
	}

	/// <summary>Any outline (sectors, needles, bars) built by a gauge.</summary>
	public class PathPrimitive : Primitive
	{
		private GraphicsPath path;

		public PathPrimitive(GraphicsPath path) { this.path = path; }

		protected override GraphicsPath GetPath() { return (GraphicsPath)path.Clone(); }
	}

	/// <summary>A text centred in its bounds, turned by RotationAngle degrees.</summary>
	public class Text : Primitive
	{
		private Rectangle bounds;
		private string textString;
		private Font font;
		private double rotationAngle;

		public Rectangle Bounds { get { return bounds; } set { bounds = value; } }
		public string TextString { get { return textString; } set { textString = value; } }
		public Font Font { get { return font; } set { font = value; } }
		public double RotationAngle { get { return rotationAngle; } set { rotationAngle = value; } }

		protected override GraphicsPath GetPath() { return null; }

		public override void Render(Graphics g)
		{
			if (textString == null || textString.Length == 0 || font == null)
				return;
			BrushElement brushElement = this.BrushElement;
			Brush brush = brushElement == null ? null : brushElement.GetBrush(bounds);
			if (brush == null)
				brush = new SolidBrush(Color.Black);
			using (brush)
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				GraphicsState state = g.Save();
				float cx = bounds.Left + bounds.Width / 2f, cy = bounds.Top + bounds.Height / 2f;
				g.TranslateTransform(cx, cy);
				if (rotationAngle != 0)
					g.RotateTransform((float)rotationAngle);
				g.DrawString(textString, font, brush, new RectangleF(-bounds.Width / 2f, -bounds.Height / 2f, bounds.Width, bounds.Height), format);
				g.Restore(state);
			}
		}
	}

	/// <summary>The shapes of a gauge image, painted in the order they were added.</summary>
	public class PrimitiveCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();

		public int Count { get { return list.Count; } }

		public Primitive this[int index] { get { return (Primitive)list[index]; } }

		public void Add(Primitive primitive) { list.Add(primitive); }

		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

		/// <summary>Paints every shape.</summary>
		public void Render(Graphics g)
		{
			foreach (Primitive p in list)
				p.Render(g);
		}
	}
}
