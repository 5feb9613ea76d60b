using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;

namespace Calrinix.Forms.Reports
{
	/// <summary>
	/// An image format a report can be exported in, with the name shown for it.
	/// </summary>
	public class PrintControllerFormat
	{
		private ImageFormat format;
		private string name;

		public PrintControllerFormat(ImageFormat format, string name)
		{
			this.format = format;
			this.name = name;
		}

		public ImageFormat Format
		{
			get { return format; }
		}

		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// The image formats a report can be exported in.
		/// </summary>
		public static PrintControllerFormat[] Formats
		{
			get
			{
				return new PrintControllerFormat[] {
					new PrintControllerFormat(ImageFormat.Bmp, "Bitmap"),
					new PrintControllerFormat(ImageFormat.Gif, "GIF"),
					new PrintControllerFormat(ImageFormat.Jpeg, "JPEG"),
					new PrintControllerFormat(ImageFormat.Png, "PNG"),
					new PrintControllerFormat(ImageFormat.Tiff, "TIFF") };
			}
		}
	}

	/// <summary>
	/// Print controller that draws each page of a print document into an image and saves it in
	/// the given format instead of printing it. The first page goes to the file name given; each
	/// further page gets its page number added before the extension (report.png, report_2.png...).
	/// The resolution scales the page (1 = 100 pixels per inch); the quality applies to JPEG.
	/// </summary>
	public class PrintExportController : PrintController
	{
		private ImageFormat imageFormat;
		private float resolution;
		private long quality;
		private string filename;
		private int pageNumber = 0;
		private Bitmap pageImage = null;
		private Graphics pageGraphics = null;

		public PrintExportController(ImageFormat imageFormat, float resolution, long quality, string filename)
		{
			this.imageFormat = imageFormat;
			this.resolution = resolution;
			this.quality = quality;
			this.filename = filename;
		}

		public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
		{
			base.OnStartPrint(document, e);
			pageNumber = 0;
		}

		public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
		{
			base.OnStartPage(document, e);

			// Page bounds are in hundredths of an inch.
			int width = Math.Max(1, (int)(e.PageBounds.Width * resolution));
			int height = Math.Max(1, (int)(e.PageBounds.Height * resolution));
			pageImage = new Bitmap(width, height);
			pageImage.SetResolution(100f * resolution, 100f * resolution);
			pageGraphics = Graphics.FromImage(pageImage);
			pageGraphics.Clear(Color.White);
			pageGraphics.PageUnit = GraphicsUnit.Pixel;
			pageGraphics.ScaleTransform(resolution, resolution);
			return pageGraphics;
		}

		public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
		{
			pageNumber++;
			pageGraphics.Dispose();
			pageGraphics = null;

			string pageFile = filename;
			if (pageNumber > 1)
			{
				pageFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(filename)),
					Path.GetFileNameWithoutExtension(filename) + "_" + pageNumber + Path.GetExtension(filename));
			}

			if (imageFormat.Guid == ImageFormat.Jpeg.Guid)
			{
				ImageCodecInfo jpegCodec = null;
				foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
				{
					if (codec.FormatID == ImageFormat.Jpeg.Guid)
					{
						jpegCodec = codec;
					}
				}
				EncoderParameters parameters = new EncoderParameters(1);
				parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
				pageImage.Save(pageFile, jpegCodec, parameters);
			}
			else
			{
				pageImage.Save(pageFile, imageFormat);
			}
			pageImage.Dispose();
			pageImage = null;

			base.OnEndPage(document, e);
		}
	}
}
