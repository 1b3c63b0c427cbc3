/*
 * Wraps a rectangle control, which adds nothing to the inherited fill, border and position reads.
 */
namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
    internal class AccessRectangle : AccessBackgroundControlBase
    {
        public AccessRectangle(object unmanagedControlObject)
            : base(unmanagedControlObject)
        {
        }
    }
}
