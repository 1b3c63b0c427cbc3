/*
 * Gives report sections and controls the same read-only Visible, Name and SpecialEffect
 * properties. Each property asks the wrapped COM object for the named value through AccessHelper
 * on every read, and nothing is cached.
 */
namespace DataDynamics.Reports.Imports.Access.AccessWrapper
{
    /// <summary>
    /// Contains elements common to all report elements in AccessReports.
    /// </summary>
    internal abstract class AccessCommonBase : AccessObjectBase
    {
        protected AccessCommonBase(object unmanagedObject)
            : base(unmanagedObject)
        {
        }

        public bool Visible
        {
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "Visible"); }
        }
        public string Name
        {
            get { return (string)AccessHelper.GetProperty(UnmanagedObject, "Name"); }
        }                
        /// <summary>
        /// Virtual so a control type without this property can return a fixed value instead of
        /// querying COM, as AccessPagebreak does.
        /// </summary>
        public virtual byte SpecialEffect
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "SpecialEffect"); }
        }
    }
}
