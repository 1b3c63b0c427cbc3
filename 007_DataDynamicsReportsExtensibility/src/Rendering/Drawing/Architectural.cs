/*
 * Defines the drawing vocabulary for renderers: enums for font style, weight and decoration, pen
 * style, pen alignment and line caps, and interfaces for fonts, paths, link destinations, glyph
 * runs and a drawing canvas. Brushes, pens, fonts, images, paths and string formats are made by
 * IDrawingCanvas factory methods and then passed into its draw and fill methods. The canvas also
 * holds clip, transform, smoothing and text-rendering state. IFontInfo and IPathEx are
 * IDisposable, so callers dispose of them after use.
 */
using System;
using System.Drawing;

using DataDynamics.Reports.Extensibility.Drawing;
using DataDynamics.Reports.Extensibility.Rendering.Components;

namespace DataDynamics.Reports.Extensibility.Rendering.Drawing
{
	#region FontStyle enum
	/// <summary>
	/// Within this namespace the name FontStyle binds to this byte-backed enum rather than
	/// System.Drawing.FontStyle, because members of the enclosing namespace take precedence over
	/// using imports.
	/// </summary>
	public enum FontStyle : byte
	{
		Normal = 0,
		Italic
	}
	#endregion

	#region FontWeight enum
	/// <summary>
	/// Normal is 400 and Bold is 700; Lighter at 0 and Bolder at 1000 lie outside the 100 to 900
	/// steps.
	/// </summary>
	public enum FontWeight : int
	{
		Lighter = 0,
		Thin = 100,
		ExtraLight = 200,
		Light = 300,
		Normal = 400,
		Medium = 500,
		SemiBold = 600,
		Bold = 700,
		ExtraBold = 800,
		Heavy = 900,
		Bolder = 1000
	}
	#endregion

	#region FontDecoration enum
	public enum FontDecoration : byte
	{
		None,
		Underline,
		Overline,
		Linethrough
	}
	#endregion

	#region PenStyle enum
	/// <summary>
	/// Values 0 to 5 equal the System.Drawing.Drawing2D.DashStyle members of the same names, so an
	/// int cast maps between them.
	/// </summary>
	public enum PenStyleEx
	{
		Solid = 0,
		Dash = 1,
		Dot = 2,
		DashDot = 3,
		DashDotDot = 4,
		Custom = 5,
	}
	#endregion

	#region PenAlignment enum
	/// <summary>
	/// Values 0 to 4 equal the System.Drawing.Drawing2D.PenAlignment members of the same names.
	/// </summary>
	public enum PenAlignment
	{
		Center = 0,
		Inset = 1,
		Outset = 2,
		Left = 3,
		Right = 4,
	}
	#endregion

    #region LineCap enum
    /// <summary>
    /// The values match System.Drawing.Drawing2D.LineCap. The anchor caps set bits inside
    /// AnchorMask 0xF0: ArrowAnchor 0x14 &amp; 0xF0 gives 0x10, which is nonzero, while Triangle
    /// 0x03 &amp; 0xF0 gives 0.
    /// </summary>
    public enum LineCap
    {
        
        Flat = 0x00000000,
        
        Square = 0x00000001,
        
        Round = 0x00000002,
        
        Triangle = 0x00000003,
        
        NoAnchor = 0x00000010,
        
        SquareAnchor = 0x00000011,
        
        RoundAnchor = 0x00000012,
        
        DiamondAnchor = 0x00000013,
        
        ArrowAnchor = 0x00000014,
        
        AnchorMask = 0x000000f0,
        /// <summary>
        /// Custom, at 0xFF, also has every AnchorMask bit set, so a mask test alone does not tell
        /// it apart from the anchor caps.
        /// </summary>
        Custom = 0x000000ff,
    }
    #endregion

	/// <summary>
	/// Names a link target as a page number plus an area given as RectangleFEx.
	/// </summary>
	public interface IDestination
	{
		int PageNumber
		{
			get;
		}

		RectangleFEx Area
		{
			get;
		}
	}

	/// <summary>
	/// Describes a font, with a float Size and an int Height; Map produces a System.Drawing.Font.
	/// </summary>
	public interface IFontInfo : IDisposable
	{
		string Name
		{ 
			get;
		}

		string Family
		{
			get;
		}

		float Size
		{
			get;
		}

		int Height
		{
			get;
		}

		FontWeight Weight
		{
			get;
		}

		FontStyle Style
		{
			get;
		}

		FontDecoration Decoration
		{
			get;
		}

		System.Drawing.Font Map();
	}

	/// <summary>
	/// Builds a path from curves, ellipses, arcs, lines and other paths. Path exposes the GDI+
	/// GraphicsPath, and Clone returns another IPathEx.
	/// </summary>
	public interface IPathEx : IDisposable
	{
		void AddCurve(PointFEx[] pointData, float tension);

		void AddEllipse(float x, float y, float width, float height);

		void AddPath(IPathEx graphicsPath);

		void AddArc(float x, float y, float width, float height, float startAngle, float sweepAngle);

		void AddLine(PointFEx point1, PointFEx point2);

		void AddLines(PointFEx[] linePoints);

		void CloseAllFigures();

		void AddLineTo(PointFEx point);

		RectangleFEx GetBounds();

		bool IsVisible(PointFEx point);

		IPathEx Clone();

		System.Drawing.Drawing2D.GraphicsPath Path
		{
			get;
		}
	}

	public interface IDrawingCanvas
	{
		BrushEx CreateSolidBrush(ColorEx color);

		BrushEx CreateLinearGradientBrush(PointFEx point1, PointFEx point2, ColorEx color1, ColorEx color2);

		BrushEx CreateLinearGradientBrush(PointFEx point1, PointFEx point2, ColorEx color1, ColorEx color2, BlendEx blend);

		BrushEx CreateLinearGradientBrush(PointFEx point1, PointFEx point2, ColorEx color1, ColorEx color2, ColorBlendEx colorBlend);

		BrushEx CreatePathGradientBrush(IPathEx path, PointFEx centerPoint, ColorEx centerColor, ColorEx[] surroundColors);

		BrushEx CreatePathGradientBrush(IPathEx path, PointFEx centerPoint, ColorEx centerColor, ColorEx[] surroundColors, BlendEx blend);

		/// <summary>
		/// Create texture brush with the specified image
		/// </summary>
		[ System.Obsolete("Recommend using CreateTextureBrush(Stream bitmap) instead.")]
		[ System.ComponentModel.EditorBrowsable ( System.ComponentModel.EditorBrowsableState.Never ) ]
		BrushEx CreateTextureBrush(System.Drawing.Image bitmap);

		/// <summary>
		/// Create texture brush with the specified image
		/// </summary>
		BrushEx CreateTextureBrush(System.IO.Stream bitmap);

		/// <summary>
		/// CreatePen has a color form and a brush form, each with or without a width.
		/// </summary>
		PenEx CreatePen(ColorEx color, float width);

		PenEx CreatePen(ColorEx color);

		PenEx CreatePen(BrushEx brush, float width);

		PenEx CreatePen(BrushEx brush);

		FontEx CreateFont(string familyName, float emSize);

		FontEx CreateFont(IFontInfo fontInfo);

		/// <summary>
		/// Obsolete members still compile but raise a warning, and EditorBrowsable Never hides them
		/// from IntelliSense; the Stream overloads are the ones each message points to.
		/// </summary>
		[ System.Obsolete("Recommend using CreateImage(Stream image) instead.")]
		[ System.ComponentModel.EditorBrowsable ( System.ComponentModel.EditorBrowsableState.Never ) ]
		ImageEx CreateImage(System.Drawing.Image image);

		ImageEx CreateImage(System.IO.Stream image);

		[ System.Obsolete("Recommend using CreateImage(Stream image, string cacheID) instead.")]
		[ System.ComponentModel.EditorBrowsable ( System.ComponentModel.EditorBrowsableState.Never ) ]
		ImageEx CreateImage(System.Drawing.Image image, string cacheId);

		ImageEx CreateImage(System.IO.Stream image, string cacheID);

		IPathEx CreatePath();

		StringFormatEx CreateStringFormat(System.Drawing.StringFormat format);

		void DrawImage(ImageEx image, float x, float y, float width, float height);

		void DrawImage(ImageEx image, float x, float y, RectangleFEx srcRectangle, GraphicsUnitEx srcUnit);

		void DrawImage(ImageEx image, float x, float y);

		void DrawLine(PenEx pen, PointFEx from, PointFEx to);

		void DrawString(string value, FontEx font, BrushEx brush, PointFEx point, StringFormatEx format);

		void DrawString(string value, FontEx font, BrushEx brush, RectangleFEx layoutRectange, StringFormatEx format);

		void DrawString(string s, FontEx font, BrushEx brush, PointFEx point);

		/// <summary>
		/// Takes an ITextBox in place of a string; IsDrawStringWithDelayedContentSupported below
		/// reports whether a canvas supports this call.
		/// </summary>
		void DrawStringWithDelayedContent(FontEx font, BrushEx brush, RectangleFEx layoutRectange, StringFormatEx format, ITextBox textBox);

		bool IsDrawStringWithDelayedContentSupported
		{
			get;
		}

		TextRenderingHintEx TextRenderingHint
		{
			get; set;
		}

		SmoothingModeEx SmoothingMode
		{
			get; set;
		}

		void FillRectangle(BrushEx brush, float x, float y, float width, float height);

		void FillRectangle(BrushEx brush, RectangleFEx rect);

		RectangleFEx ClipBounds
		{
			get;
		}

		void IntersectClip(RectangleFEx rect);

		void IntersectClip(IPathEx path);

		void TranslateTransform(float dx, float dy);

		bool HasInfiniteClip
		{
			get;
		}

		void PushState();
		void PopState();

		/// <summary>
		/// DrawEllipse and FillEllipse each accept int, RectangleEx, float or RectangleFEx bounds.
		/// </summary>
		void DrawEllipse(PenEx pen, int x, int y, int width, int height);

		void DrawEllipse(PenEx pen, RectangleEx rect);

		void DrawEllipse(PenEx pen, float x, float y, float width, float height);

		void DrawEllipse(PenEx pen, RectangleFEx rect);

		void FillEllipse(BrushEx brush, int x, int y, int width, int height);

		void FillEllipse(BrushEx brush, RectangleEx rect);

		void FillEllipse(BrushEx brush, float x, float y, float width, float height);

		void FillEllipse(BrushEx brush, RectangleFEx rect);

		void DrawPolygon(PenEx pen, PointFEx[] point);

		void FillPolygon(BrushEx brush, PointFEx[] polygon);

		void DrawLines(PenEx pen, PointFEx[] polyLine);

		MatrixEx Transform
		{
			get;
			set;
		}

		void DrawAndFillPath(PenEx pen, BrushEx brush, IPathEx path);

		/// <summary>
		/// This Obsolete attribute has no message, so using it gives a bare warning; the overload
		/// below takes an IAction, a System.Drawing.RectangleF and a page number instead.
		/// </summary>
		[Obsolete]
		void RenderAction(IReportItem reportItem, DataDynamics.Reports.Extensibility.Layout.ILayoutArea area);

		void RenderAction(IAction action, System.Drawing.RectangleF area, int pageNumber);

		void DrawGlyphRun(IGlyphRun glyphRun, ColorEx color, PointFEx point);
	}

	/// <summary>
	/// Holds one run of text for DrawGlyphRun: glyph indexes, their characters, advance widths as
	/// floats, and the font.
	/// </summary>
	public interface IGlyphRun
	{
		short[] GlyphIndicies
		{
			get;
		}

		char[] Characters
		{
			get;
		}

		float[] AdvanceWidths
		{
			get;
		}

		FontEx Font
		{
			get;
		}
	}
}
