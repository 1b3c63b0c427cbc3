/*
 * Holds an immutable name and value pair; the constructor checks neither argument, so both may be
 * null.
 */
namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Summary description for CustomProperty.
	/// </summary>
	public sealed class CustomProperty
	{
		private readonly string _name;
		private readonly object _value;

		public CustomProperty ( string name, object value )
		{
			_name = name;
			_value = value;
		}

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public object Value
		{
			get
			{
				return _value;
			}
		}
	}
}
