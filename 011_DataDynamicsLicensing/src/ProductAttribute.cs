using System;

namespace DataDynamics.Licensing
{
    /// <summary>
	/// Provides configuration options for the assembly for which the licensing will be performed.
    /// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ProductAttribute : Attribute
    {
		/// <summary>
		/// Name and serial pattern are fixed at construction and never null.
		/// </summary>
		private readonly string _name;
		private readonly string _serialPattern;
		/// <summary>
		/// Defaults to false. It can only be set through the named attribute property.
		/// </summary>
		private bool _requiresWebLicense;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">Name of the product. Can contain white-space characters. Cannot be null.</param>
		/// <param name="serialPattern">Regular expression pattern to match the serial. Allowed to contain {dynamic} block to get custom patterns. Cannot be null.</param>
		/// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="serialPattern"/> is null.</exception>
        public ProductAttribute(string name, string serialPattern)
        {
            // Both arguments are required. An empty string is still accepted.
            if (name == null) throw new ArgumentNullException("name");
            if (serialPattern == null) throw new ArgumentNullException("serialPattern");

			_name = name;
			_serialPattern = serialPattern;
        }

		/// <summary>
		/// Gets the name of the product.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Specifies whether a web license should be enforced.
		/// </summary>
		public bool RequiresWebLicense
		{
			get { return _requiresWebLicense; }
			set { _requiresWebLicense = value; }
		}

		/// <summary>
		/// Gets the pattern against serial specified by user will be matched.
		/// </summary>
		public string SerialPattern
		{
			get { return _serialPattern; }
		}
    }
}
