/*
 * Fallback wrapper for control types the factory does not map; it exposes only the common control
 * properties.
 */
namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
    internal class AccessUnsupportedControl : AccessControlBase
    {
        public AccessUnsupportedControl(object unmanagedControlObject)
            : base(unmanagedControlObject)
        {       
        }
    }
}
