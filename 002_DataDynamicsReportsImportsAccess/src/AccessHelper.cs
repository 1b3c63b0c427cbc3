/*
 * Reads properties and invokes methods on an object by name through late-bound reflection, with
 * case-insensitive lookup and the invariant culture. On success the member's result is returned;
 * on any failure it raises AccessWrapperException. Each wrapper catches what Type.InvokeMember
 * throws and fires a debug assertion naming the member. It then rethrows with a message the nested
 * Resources class builds from a fixed template, filled with the member name and the target's full
 * type name. A thrown Exception is kept as the inner exception, and a small null-or-empty string
 * test is shared with the banded list and group classes.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;

using DataDynamics.Reports.Imports.Access.AccessWrapper; // for exceptions to be thrown

namespace DataDynamics.Reports.Imports.Access
{
	/// <summary>
	/// Summary description for AccessHelper.
	/// </summary>
	internal class AccessHelper
	{
		/// <summary>
		/// Maps each ResourceId to a hard-coded English format string; the private constructor
		/// prevents instances, so it is used only through the static GetString.
		/// </summary>
		class Resources
		{
			private Resources() { }
			internal enum ResourceId
			{
  				UnavailableBasicProperty,
				UnavailableParameterizedProperty,
				InaccessibleBasicMethod,
				InaccessibleParameterizedMethod
			};

			/// <summary>
			/// Retrieves the actual from our resource.  Assumes the culture is correct.
			/// </summary>
			/// <param name="resourceId"></param>
			/// <param name="args"></param>
			/// <returns></returns>
			internal static string GetString(ResourceId resourceId, params object[] args)
			{
				// Formats with the current UI culture; for example UnavailableBasicProperty with
				// "Caption" and "A.B" gives "The property Caption is not available in A.B."
				return GetString(System.Globalization.CultureInfo.CurrentUICulture, resourceId, args);
			}

			/// <summary>
			/// Retrieves the actual from our resource.  Assumes the culture is correct.
			/// </summary>
			/// <param name="culture"></param>
			/// <param name="resourceId"></param>
			/// <param name="args"></param>
			/// <returns></returns>
			private static string GetString(CultureInfo culture, ResourceId resourceId, params object[] args)
			{
				string resource;
				switch(resourceId)
				{
					// this is going to report property but cannot be accessed, not exactly the same as a general case
					case ResourceId.UnavailableBasicProperty:
						resource = "The property {0} is not available in {1}.";
						break;
					case ResourceId.UnavailableParameterizedProperty:
						resource = "The parameterized property {0} of {1} could not be accessed.";
						break;
					case ResourceId.InaccessibleBasicMethod:
						resource = "The method {0} is not available in {1}.";
						break;
					case ResourceId.InaccessibleParameterizedMethod:
						resource = "The parameterized method {0} of {1} could not be accessed.";
						break;
					default:
						resource = "";
						break;
				}
				// Every template uses {0} for the member name and {1} for the type name, so
				// callers must pass both arguments or string.Format throws FormatException.
				return string.Format(culture, resource, args);
			}
		}

		#region class methods
		/// <summary>
		/// Plain property read: the null argument array means no index values, and IgnoreCase lets
		/// "caption" match a property named Caption.
		/// </summary>
		public static object GetProperty(object obj, string propName)
		{
			try
			{
				return obj.GetType().InvokeMember(propName,
									  BindingFlags.IgnoreCase | 
									  BindingFlags.GetProperty, 
									  Type.DefaultBinder, obj, null, 
									  CultureInfo.InvariantCulture);
			}
			catch(Exception exc)
			{
				// Errors raised inside the property reach here wrapped by reflection, as do lookup
				// failures; both become AccessWrapperException with the original as inner
				// exception.
				Debug.Assert(false, propName);
				
				throw new AccessWrapperException(
					Resources.GetString(
					Resources.ResourceId.UnavailableBasicProperty, propName, obj.GetType().FullName
					), exc );
			}
			catch
			{
				// The parameterless catch takes thrown objects not derived from Exception and
				// reports the same message with no inner exception.
				Debug.Assert(false, propName);

				throw new AccessWrapperException(
					Resources.GetString(
					Resources.ResourceId.UnavailableBasicProperty, propName, obj.GetType().FullName
					) );
			}
			
		} // GetProperty

		/// <summary>
		/// The default binder picks the overload that fits the arguments' runtime types; the result
		/// is the method's return value, or null for a void method. Failures use the
		/// parameterized-method message even when no arguments were passed.
		/// </summary>
		public static object CallMethod(object obj, string methodName, params object[] parameters)
		{
			try
			{
				return obj.GetType().InvokeMember(methodName, 
									  BindingFlags.IgnoreCase | 
									  BindingFlags.InvokeMethod,
									  Type.DefaultBinder, obj, 
									  parameters, 
									  CultureInfo.InvariantCulture);
			}
			catch(Exception exc)
			{
				Debug.Assert(false, methodName);
				
				throw new AccessWrapperException(
					Resources.GetString(
					Resources.ResourceId.InaccessibleParameterizedMethod, methodName, obj.GetType().FullName
					), exc );
			}
			catch
			{
				Debug.Assert(false, methodName);

				throw new AccessWrapperException(
					Resources.GetString(
					Resources.ResourceId.InaccessibleParameterizedMethod, methodName, obj.GetType().FullName
					) );
			}
		} // CallMethod

		
		/// <summary>
		/// A call with only an object and a name binds here rather than to the params overload,
		/// because C# prefers the non-expanded form; the result is discarded and failures use the
		/// basic-method message.
		/// </summary>
		public static void CallMethod(object obj, string methodName)
		{
			try
			{
				obj.GetType().InvokeMember(methodName, 
					BindingFlags.IgnoreCase | 
					BindingFlags.InvokeMethod,
					Type.DefaultBinder, obj, 
					null, 
					CultureInfo.InvariantCulture);
			}
			catch(Exception exc)
			{
				Debug.Assert(false, methodName);
				throw new AccessWrapperException(
					Resources.GetString(
					Resources.ResourceId.InaccessibleBasicMethod, methodName, obj.GetType().FullName
					), exc );
			}
			catch
			{
				Debug.Assert(false, methodName);
				throw new AccessWrapperException(
					Resources.GetString(
					Resources.ResourceId.InaccessibleBasicMethod, methodName, obj.GetType().FullName
					) );
			}
		} // CallMethod

		/// <summary>
		/// The args are passed as index values, so this reads an indexed property such as one
		/// taking a single position argument; failures use the parameterized-property message.
		/// </summary>
		public static object GetProperty(object obj, string propName, params object[] args)
		{
			try
			{
				return obj.GetType().InvokeMember(propName,
					BindingFlags.IgnoreCase | 
					BindingFlags.GetProperty, 
					Type.DefaultBinder, obj, 
					args, 
					CultureInfo.InvariantCulture);
			}
			catch(Exception exc)
			{
				Debug.Assert(false, propName);
				throw new AccessWrapperException(
					Resources.GetString(
					Resources.ResourceId.UnavailableParameterizedProperty, 
					propName, 
					obj.GetType().FullName
					), exc );
			}
			catch
			{
				Debug.Assert(false, propName);
				throw new AccessWrapperException(
					Resources.GetString(
					Resources.ResourceId.UnavailableParameterizedProperty, propName, 
					obj.GetType().FullName
					) );

			}
		} // GetProperty

		/// <summary>
		/// Returns true for null or a zero-length string; a string of spaces counts as non-empty.
		/// </summary>
		public static bool StringIsNullOrEmpty(string text)
		{
			if(text == null || text.Length == 0)
				return true;
			else
				return false;
		}

		# endregion	
	}
}
