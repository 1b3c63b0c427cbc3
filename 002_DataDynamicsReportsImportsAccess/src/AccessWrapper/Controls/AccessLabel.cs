/*
 * Wraps a label control, adding its fixed Caption text to the inherited font, color and margin
 * reads.
 */
namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
        internal class AccessLabel : AccessTextControlBase
        {
            public AccessLabel(object unmanagedControlObject)
                : base(unmanagedControlObject)
            {
            }
            public string Caption
            {
                get { return (string)AccessHelper.GetProperty(UnmanagedObject, "Caption"); }
            }
        }
}
