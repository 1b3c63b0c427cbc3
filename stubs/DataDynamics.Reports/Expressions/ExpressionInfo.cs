// Stand-in for the report engine: an expression or constant as written in a report definition.
namespace DataDynamics.Reports.Expressions
{
	/// <summary>
	/// Text that starts with '=' is an expression, any other text a constant string.
	/// </summary>
	public sealed class ExpressionInfo
	{
		private readonly string _text;

		private ExpressionInfo(string text)
		{
			_text = text ?? "";
		}

		public static ExpressionInfo FromString(string text)
		{
			return new ExpressionInfo(text);
		}

		/// <summary>
		/// The expression without its '='; a constant gives its string literal, so "" gives "\"\"".
		/// </summary>
		public string Expression
		{
			get { return _text.StartsWith("=") ? _text.Substring(1) : "\"" + _text.Replace("\"", "\"\"") + "\""; }
		}

		public static explicit operator string(ExpressionInfo expression)
		{
			return expression._text;
		}

		public override string ToString()
		{
			return _text;
		}
	}
}
