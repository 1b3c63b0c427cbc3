/*
 * Wraps a line control; lines have no fill, so this derives directly from AccessControlBase and
 * adds only the LineSlant flag.
 */
namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
    internal class AccessLine : AccessControlBase
    {
        public AccessLine(object unmanagedControlObject)
            : base(unmanagedControlObject)
        {
        }

        public bool LineSlant
        {
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "LineSlant"); }
        }
    }
}
