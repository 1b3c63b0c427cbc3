using System;
using DataDynamics.Reports.Extensibility;

namespace DataDynamics.Reports.Extensibility
{
	/// <summary>
	/// Abstract base class defines methods to resolve URI's to resource streams and also the external resolution URI.
	/// </summary>
	public abstract class ResourceLocator
	{
		/// <summary>
		/// Set by the host before GetResource is used; it is not checked for null here.
		/// </summary>
		private IServiceProvider _serviceProvider;

		/// <summary>
		/// The ServiceProvider
		/// </summary>
		public IServiceProvider ServiceProvider
		{
			get
			{
				return _serviceProvider;
			}
			set
			{
				_serviceProvider = value;
			}
		}

		/// <summary>
		/// The base Uri specifies the Uri against which new Uri's will be resolved.
		/// </summary>
		public Uri BaseUri
		{
			get
			{
				return _baseUri;
			}
			set
			{
				// Null is rejected on set, but BaseUri is still null until first assigned.
				if ( value == null )
					throw new ArgumentException ( "Base Uri can not be null", "value" );
				_baseUri = value;
			}
		}

		private Uri _baseUri;

		/// <summary>
		/// The Resource locator's method to get the Resource.
		/// </summary>
		/// <param name="resourceInfo">An object which holds details about the resource, for example name of the resource.</param>
		/// <returns>returns the resource</returns>
		public abstract Resource GetResource ( ResourceInfo resourceInfo );
	}
}
