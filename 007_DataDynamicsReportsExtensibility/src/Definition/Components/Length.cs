using System;
using System.Globalization;

namespace DataDynamics.Reports.Extensibility.Definition.Components
{
	/// <summary>
	/// A measurement: a number and a unit, written as text such as "1in", "2.5cm" or "12pt".
	/// Arithmetic and comparison work across units; a result takes the left operand's unit.
	/// </summary>
	public sealed class Length
	{
		/// <summary>
		/// The units a length is written in.
		/// </summary>
		public enum Unit
		{
			Inch,
			Centimeter,
			Millimeter,
			Point,
			Pica
		}

		private const float TwipsPerInch = 1440f;
		private static readonly string[] UnitNames = { "in", "cm", "mm", "pt", "pc" };
		private static readonly float[] UnitsPerInch = { 1f, 2.54f, 25.4f, 72f, 6f };

		/// <summary>
		/// The undefined length: no number and no unit, written as "".
		/// </summary>
		public static readonly Length Empty = new Length();

		private readonly float _value;
		private readonly Unit _unit;
		private readonly bool _isUndefined;

		private Length()
		{
			_isUndefined = true;
		}

		private Length(float value, Unit unit)
		{
			_value = value;
			_unit = unit;
		}

		/// <summary>
		/// Parses text such as "1in" or ".25pt": an invariant-culture number followed by one of
		/// in, cm, mm, pt or pc. Throws ArgumentException for a missing or unknown unit,
		/// FormatException or OverflowException for a bad number.
		/// </summary>
		public Length(string text)
		{
			if (text == null)
				throw new ArgumentNullException("text");
			text = text.Trim();
			int unitStart = text.Length;
			while (unitStart > 0 && char.IsLetter(text[unitStart - 1]))
				unitStart--;
			int unit = Array.IndexOf(UnitNames, text.Substring(unitStart).ToLowerInvariant());
			if (unit < 0)
				throw new ArgumentException(string.Format("'{0}' has no known unit.", text), "text");
			_value = float.Parse(text.Substring(0, unitStart), NumberStyles.Float, CultureInfo.InvariantCulture);
			_unit = (Unit)unit;
		}

		public bool IsUndefined
		{
			get { return _isUndefined; }
		}

		/// <summary>
		/// True for a defined length whose number is finite.
		/// </summary>
		public bool IsValid
		{
			get { return !_isUndefined && !float.IsNaN(_value) && !float.IsInfinity(_value); }
		}

		public static Length FromTwips(float twips)
		{
			return FromTwips(twips, Unit.Inch);
		}

		/// <summary>
		/// Converts twips (1440 to the inch) into a length written in the given unit.
		/// </summary>
		public static Length FromTwips(float twips, Unit unit)
		{
			return new Length((float)(twips / TwipsPerInch * UnitsPerInch[(int)unit]), unit);
		}

		/// <summary>
		/// The length in inches; the undefined length counts as zero.
		/// </summary>
		public float ToInches()
		{
			return (float)InInches(this);
		}

		public float ToPoints()
		{
			return (float)(InInches(this) * UnitsPerInch[(int)Unit.Point]);
		}

		private static double InInches(Length length)
		{
			return length._isUndefined ? 0 : (double)length._value / UnitsPerInch[(int)length._unit];
		}

		private static Length Combine(Length left, Length right, int sign)
		{
			Unit unit = left._isUndefined ? right._unit : left._unit;
			double inches = InInches(left) + sign * InInches(right);
			return new Length((float)(inches * UnitsPerInch[(int)unit]), unit);
		}

		public static Length operator +(Length left, Length right)
		{
			return Combine(left, right, 1);
		}

		public static Length operator -(Length left, Length right)
		{
			return Combine(left, right, -1);
		}

		public static bool operator <(Length left, Length right)
		{
			return InInches(left) < InInches(right);
		}

		public static bool operator >(Length left, Length right)
		{
			return InInches(left) > InInches(right);
		}

		public static bool operator <=(Length left, Length right)
		{
			return InInches(left) <= InInches(right);
		}

		public static bool operator >=(Length left, Length right)
		{
			return InInches(left) >= InInches(right);
		}

		public static bool operator ==(Length left, Length right)
		{
			return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
		}

		public static bool operator !=(Length left, Length right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Two lengths are equal when both are undefined or both measure the same, in any units.
		/// </summary>
		public override bool Equals(object obj)
		{
			Length other = obj as Length;
			if (ReferenceEquals(other, null) || _isUndefined != other._isUndefined)
				return false;
			return (float)InInches(this) == (float)InInches(other);
		}

		public override int GetHashCode()
		{
			return ((float)InInches(this)).GetHashCode();
		}

		public static implicit operator Length(string text)
		{
			return new Length(text);
		}

		public static explicit operator string(Length length)
		{
			return length.ToString();
		}

		public override string ToString()
		{
			return ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The text form, such as "12pt"; the undefined length gives "".
		/// </summary>
		public string ToString(IFormatProvider provider)
		{
			return _isUndefined ? string.Empty : _value.ToString(provider) + UnitNames[(int)_unit];
		}
	}
}
