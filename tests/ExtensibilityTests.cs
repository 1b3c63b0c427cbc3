/*
 * Checks the Length type's parsing, conversion, arithmetic, comparison and empty value, and the
 * lookup order of CustomPropertyCollection. Two minimal subclasses reach the null checks of
 * ResourceLocator.BaseUri and the StreamInfo constructor.
 */
using System;
using System.IO;
using DataDynamics.Reports.Extensibility;
using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.Extensibility.Rendering;
using DataDynamics.Reports.Extensibility.Rendering.IO;
using Xunit;

namespace ReportTools.Tests
{
	public class ExtensibilityTests
	{
		[Fact]
		public void LengthParsesEachUnit()
		{
			// Units match without regard to case and surrounding spaces are allowed; 2.54cm,
			// 25.4mm, 72pt and 6pc each come to one inch.
			Assert.Equal(1f, new Length("1in").ToInches(), 4);
			Assert.Equal(1f, new Length("2.54cm").ToInches(), 4);
			Assert.Equal(1f, new Length("25.4MM").ToInches(), 4);
			Assert.Equal(1f, new Length(" 72pt ").ToInches(), 4);
			Assert.Equal(1f, new Length("6pc").ToInches(), 4);
			Assert.Equal(0.25f, new Length(".25pt").ToPoints(), 4);
			Assert.Equal("2.5cm", new Length("2.5cm").ToString());
			// ToString keeps the unit as written and formats the number with the given culture's
			// decimal separator.
			Assert.Equal("2,5cm", new Length("2.5cm").ToString(new System.Globalization.CultureInfo("de-DE")));
		}

		[Fact]
		public void LengthConvertsFromTwipsIntoTheGivenUnit()
		{
			Assert.Equal("1in", Length.FromTwips(1440).ToString());
			// 720 twips at 20 per point give 36pt; without a unit argument the result is in
			// inches, as 1440 twips give 1in.
			Assert.Equal("36pt", Length.FromTwips(720, Length.Unit.Point).ToString());
			Assert.Equal(36f, Length.FromTwips(720f).ToPoints(), 4);
		}

		[Fact]
		public void LengthArithmeticAndComparisonWorkAcrossUnits()
		{
			// The sum takes the left operand's unit: 1in plus 36pt, half an inch, gives 1.5in.
			Length sum = new Length("1in") + "36pt";
			Assert.Equal("1.5in", (string)sum);
			Assert.Equal("0pt", (string)((Length)"2pt" - "2pt"));
			Assert.Equal(-0.5f, (new Length("0in") - "0.5in").ToInches(), 4);
			Assert.True((Length)"1in" > "71pt");
			Assert.True((Length)"1cm" < "0.5in");
			Assert.True((Length)"72pt" >= "1in");
			Assert.True((Length)"72pt" == (Length)"1in");
			Assert.True((Length)"12pt" != (Length)"1in");
		}

		[Fact]
		public void LengthRejectsBadText()
		{
			Assert.Throws<ArgumentException>(() => new Length("12"));
			Assert.Throws<ArgumentException>(() => new Length("12px"));
			Assert.Throws<FormatException>(() => new Length("1,5in"));
			Assert.Throws<FormatException>(() => new Length("1.2.3in"));
			Assert.Throws<ArgumentNullException>(() => new Length(null));
		}

		[Fact]
		public void EmptyLengthIsUndefinedAndCountsAsZero()
		{
			Assert.True(Length.Empty.IsUndefined);
			Assert.False(Length.Empty.IsValid);
			Assert.True(new Length("0pt").IsValid);
			Assert.Equal("", Length.Empty.ToString());
			// Empty is not equal to zero, yet adding to it acts like adding to zero.
			Assert.True(Length.Empty != (Length)"0in");
			Assert.Equal("3pt", (string)(Length.Empty + "3pt"));
		}

		[Fact]
		public void CustomPropertiesAreFoundByNameFirstMatchFirst()
		{
			CustomPropertyCollection properties = new CustomPropertyCollection();
			properties.Add("Color", "Red");
			properties.Add(new CustomProperty("Color", "Blue"));

			// The indexer gives the first property added under the name and matches names
			// case-sensitively; duplicates are both kept.
			Assert.Equal("Red", properties["Color"].Value);
			Assert.Null(properties["color"]);
			Assert.Equal(2, properties.Count);
		}

		private sealed class Locator : ResourceLocator
		{
			public override Resource GetResource(ResourceInfo resourceInfo)
			{
				return new Resource();
			}
		}

		private sealed class MemoryStreamInfo : StreamInfo
		{
			public MemoryStreamInfo(Uri uri) : base(uri, "text/plain")
			{
			}

			public override Stream OpenStream()
			{
				return new MemoryStream();
			}
		}

		[Fact]
		public void NullUrisAreRejected()
		{
			// A null BaseUri gives ArgumentException, while the constructor gives
			// ArgumentNullException for a null URI.
			Assert.Throws<ArgumentException>(() => new Locator().BaseUri = null);
			Assert.Throws<ArgumentNullException>(() => new MemoryStreamInfo(null));
		}
	}
}
