/*
 * Exposes an item's style, mostly as string values: border width, style and color per side,
 * background color, image and gradient, padding, font and text formatting, and language and
 * numeral settings. Only the border widths, padding and line height use Length, and NumeralVariant
 * is an int.
 */
using System.Drawing;
using System.IO;

using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.Extensibility.Drawing;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IStyle
	{
		/// <summary>
		/// Each border group for width, style and color has a Default member beside Left, Top,
		/// Right and Bottom.
		/// </summary>
		Length DefaultBorderWidth
		{
			get;
		}

		Length LeftBorderWidth
		{
			get;
		}

		Length TopBorderWidth
		{
			get;
		}

		Length RightBorderWidth
		{
			get;
		}

		Length BottomBorderWidth
		{
			get;
		}

		string DefaultBorderStyle
		{
			get;
		}

		string LeftBorderStyle
		{
			get;
		}

		string TopBorderStyle
		{
			get;
		}

		string RightBorderStyle
		{
			get;
		}

		string BottomBorderStyle
		{
			get;
		}

		string BackgroundColor
		{
			get;
		}

		string DefaultBorderColor
		{
			get;
		}

		string LeftBorderColor
		{
			get;
		}

		string TopBorderColor
		{
			get;
		}

		string RightBorderColor
		{
			get;
		}

		string BottomBorderColor
		{
			get;
		}

		#region Background image properties

		/// <summary>
		/// The background image comes both as its definition data, meaning value, source and MIME
		/// type, and as a Stream in BackgroundImage.
		/// </summary>
		object BackgroundImageValue
		{
			get;
		}

		ImageSource BackgroundImageSource
		{
			get;
		}

		string BackgroundImageMimeType
		{
			get;
		}

		string BackgroundRepeat
		{
			get;
		}

		Stream BackgroundImage
		{
			get;
		}
		#endregion

		Length PaddingLeft
		{
			get;
		}

		Length PaddingTop
		{
			get;
		}

		Length PaddingRight
		{
			get;
		}

		Length PaddingBottom
		{
			get;
		}

		#region Formatting properties

		string WritingMode
		{
			get;
		}

		string FontFamily
		{
			get;
		}

		/// <summary>
		/// FontSize and FontWeight are strings here, not numbers, so callers that need numeric
		/// values parse them.
		/// </summary>
		string FontSize
		{
			get;
		}

		string FontStyle
		{
			get;
		}

		string TextDecoration
		{
			get;
		}

		string FontWeight
		{
			get;
		}

		string Direction
		{
			get;
		}

		string Color
		{
			get;
		}

		string TextAlign
		{
			get;
		}

		string VerticalAlign
		{
			get;
		}

		string Format
		{
			get;
		}

		Length LineHeight
		{
			get;
		}
		#endregion

		string Language
		{
			get;
		}

		string BackgroundGradientType
		{
			get;
		}

		string BackgroundGradientEndColor
		{
			get;
		}

		string Calendar
		{
			get;
		}

		string NumeralLanguage
		{
			get;
		}

		int NumeralVariant
		{
			get;
		}
	}
}
