/*
 * Holds an immutable name and value for an entry of a data cell; the constructor accepts any
 * values, including null.
 */
namespace DataDynamics.Reports.Extensibility.Rendering
{
	public sealed class DataValue
	{
		private readonly object _value;
		private readonly string _name;

		public DataValue ( string name, object value )
		{
			_name = name;
			_value = value;
		}

		/// <summary>
		/// datavalue name
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
		}

		/// <summary>
		/// datavalue value
		/// </summary>
		public object Value
		{
			get
			{
				return _value;
			}
		}
	}
}
