/*
 * Wraps a subform control that the factory maps as a subreport, reading the name of the embedded
 * object from the COM sourceObject property.
 */
namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
    internal class AccessSubreport : AccessControlBase
    {
        public AccessSubreport(object unmanagedControlObject)
            : base(unmanagedControlObject)
        {     
        }
        public string SourceObjectName
        {
            get { return (string)AccessHelper.GetProperty(UnmanagedObject, "sourceObject"); }
        }
    }
}
