using System.Text;
using System.Resources;
using System.Globalization;
using System.Threading;

namespace DataDynamics.Reports.Imports.ActiveReports.AssemblyResources
{
	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
    internal class Resources
    {
		#region Constructors && Destructor

		#region Resources() 
		/// <summary>
		/// It's illegal to instantiate this class.
		/// </summary>
		private Resources()
		{
		}
		#endregion

		#endregion // Constructors && Destructor

		#region Properties
		#region StringsManager
		/// <summary>
		/// Gets the strings resource manager.
		/// </summary>
        private static System.Resources.ResourceManager StringsManager
		{
			// Creates the shared ResourceManager lazily with double-checked locking, so every
			// caller reuses one instance.
			get
			{
				// Fast path: once the field is set, reads skip the lock.
				if (_stringsManager == null)
				{
					lock (synchRoot)
					{
						// Checked again inside the lock because another thread may have created
						// the manager while this one waited.
						if (_stringsManager == null)
						{
                            // The manager resolves resources from this type's full name, so
                            // renaming or moving the class changes which embedded resources it
                            // finds.
                            System.Resources.ResourceManager temp = new System.Resources.ResourceManager(typeof(Resources));
							// The barrier keeps the field from being published before the manager
							// is fully built, so other threads never see a half-built object.
							Thread.MemoryBarrier(); //needed to make sure another
							//thread doesn't get a partially constructed object
							_stringsManager = temp;

						}
					}
				}
				return _stringsManager;
			}
		}
		#endregion
		#endregion // Properties

		#region Methods

		#region GetString(string resourceName)
		/// <summary>
		/// Gets the string for the given resource name, in the 
		/// user's currently selected culture.
		/// </summary>
		/// <param name="resourceName">The name of the resource</param>
		/// <returns>The requested string.</returns>
		private static string GetString(string resourceName)
		{
			// The culture is read on every call, so a change to the thread's UI culture affects
			// later lookups.
			return StringsManager.GetString(resourceName, CultureInfo.CurrentUICulture);
		}
		#endregion // GetString(string resourceName)

        #region GetString(string resourceName) 
		/// <summary>
		/// Gets the string for the given resource name, in the 
		/// user's currently selected culture, and formats the
		/// message with the given parameters.
		/// </summary>
		/// <param name="resourceName">The name of the resource</param>
		/// <param name="args">The arguments to use.</param>
		/// <returns>The requested formatted string.</returns>
		private static string GetString( string resourceName,
			params object[] args )
		{
			string resString = GetString( resourceName );
			// If the key is missing, resString is null and string.Format throws; a placeholder
			// index beyond args.Length throws FormatException.
			return string.Format( CultureInfo.CurrentUICulture,
				resString, args );
		}
		#endregion // GetString(string resourceName) 
		#endregion // Methods
        #region static readonly properties

        #region ControlTypeNotImported
        /// <summary>
        /// Looks up a localized string similar to The Control on ReportItem '{0}' was not imported.  This Control type is not supported in .NET reports.
        /// </summary>
        public static string ControlTypeNotImported(string reportItemName)
        {
            // The key strings are case-sensitive and must match the resource entry names exactly.
            return GetString("controlTypeNotImported", reportItemName);
        }
        #endregion
        #region GroupMismatch
        /// <summary>
        /// Looks up a localized string similar to The groups in the Active Report do not match those in the CustomReportItem in .NET.
        /// </summary>
        public static string GroupMismatch()
        {
            return GetString("groupMismatch");
        }
        #endregion
        #region SectionTypeNotSupported
        /// <summary>
        /// Looks up a localized string similar to Section type '{0}' is not supported.
        /// </summary>
        public static string SectionTypeNotSupported(string type)
        {
            return GetString("sectionTypeNotSupported", type);
        }
        #endregion
        #region UnderlineAndStrikeout
        /// <summary>
        /// Looks up a localized string similar to '{0}' had both underline and strikeout, which is not supported in Arctic Reporting for .NET.  Imported report only supports strikeout.
        /// </summary>
        public static string UnderlineAndStrikeout(string name)
        {
            return GetString("underlineAndStrikeout",name);
        }
        #endregion
        #region BorderStyleNotRecognized
        /// <summary>
        /// Looks up a localized string similar to The border style {0} is not recognized.
        /// </summary>
        public static string BorderStyleNotRecognized(string name)
        {
            return GetString("borderStyleNotRecognized",name);
        }
        #endregion
        #region AlignmentNotSupported
        /// <summary>
        /// Looks up a localized string similar to {0}-Alignment type of {1} for ReportItem '{2}' is not supported.
        /// </summary>
        public static string AlignmentNotSupported(string horizontalOrVertical,string type, string name)
        {
            // The argument order must match the {0}, {1} and {2} placeholders in the resource
            // text.
            return GetString("alignmentNotSupported",horizontalOrVertical, type, name);
        }
        #endregion
        #region UnexpectedDataField
        /// <summary>
        /// Looks up a localized string similar to Got an unexpected DataField expression of '{0}', report item will be named '{1}'.
        /// </summary>
        public static string UnexpectedDataField(string expression,string itemName)
        {
            return GetString("unexpectedDataField",expression,itemName);
        }
        #endregion
        #region DataSourceNotSupported
        /// <summary>
        /// Looks up a localized string similar to Data Source type of {0} is not supported for importing Active Report to .NET Report.
        /// </summary>
        public static string DataSourceNotSupported(string formula)
        {
            return GetString("dataSourceNotSupported",formula);
        }
        #endregion
        #region ImageFormatNotSupported
        /// <summary>
        /// Looks up a localized string similar to Image type '{0}' DataFormat is not supported.
        /// </summary>
        public static string ImageFormatNotSupported(string reportItemName)
        {
            return GetString("imageFormateNotSupported",reportItemName);
        }
        #endregion
        #region SummaryNotSupported
        /// <summary>
        /// Looks up a localized string similar to Summary '{0}' has no Running and contains more than 4 conditional expressions, Only Running values or simple Summaries (4 conditions or less) are supported.
        /// </summary>
        public static string SummaryNotSupported(string reportItemName)
        {
            return GetString("summaryNotSupported",reportItemName);
        }
        #endregion
        #region Members

        /// <summary>
        /// This is shared by all callers, written only under synchRoot and never reset once set.
        /// </summary>
        private static System.Resources.ResourceManager _stringsManager;
        /// <summary>
        /// This is a private lock object, so outside code cannot take the same lock.
        /// </summary>
        private static readonly object synchRoot = new object();
        
        #endregion
        #endregion // static readonly properties
    }
}
