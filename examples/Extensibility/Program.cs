// Uses part 007: parses and converts lengths, and looks up custom properties by name.
using System;
using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.Extensibility.Rendering;

namespace Extensibility.Example
{
	public static class Program
	{
		public static void Main()
		{
			Length width = new Length("2.54cm");
			Length margin = Length.FromTwips(720);
			// The string "9pt" becomes a Length implicitly. 2.54cm is 1in, 720 twips is 0.5in and
			// 9pt is 0.125in, so the total is 1.375in. It is written in cm, the left operand's
			// unit, as about 3.4925cm, which is 99pt and greater than 1in.
			Length total = width + margin - "9pt";
			Console.WriteLine("{0} + {1} - 9pt = {2} = {3}in = {4}pt", width, margin, total, total.ToInches(), total.ToPoints());
			Console.WriteLine("{0} > 1in: {1}", total, total > "1in");

			CustomPropertyCollection properties = new CustomPropertyCollection();
			properties.Add("Color", "Red");
			properties.Add("Color", "Blue");
			properties.Add("Size", 12);
			Console.WriteLine("Color = {0}, Size = {1}, Shape found: {2}", properties["Color"].Value, properties["Size"].Value, properties["Shape"] != null);
		}
	}
}
