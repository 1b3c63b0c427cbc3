/*
 * Maps a raw COM control to the matching wrapper class by its ControlType value. Unmapped types
 * fall back to a generic wrapper, so every control in a collection gets some wrapper object. The
 * private constructor keeps the class static-only.
 */
using DataDynamics.Reports.Imports.Access.AccessWrapper;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
    /// <summary>
    /// This static calss is the access to creating new AccessControlBase objects.
    /// </summary>
    internal sealed class AccessControlFactory
    {
        private AccessControlFactory()
        {
        }

        /// <summary>
        /// Creates a AccessControlBase object from an IDispatch pointer to an IControl object.
        /// </summary>
        /// <param name="unmanagedControl">Unmanaged IDispatch object.</param>
        /// <returns>AccessControlBase object.</returns>
        public static AccessControlBase CreateControl(object unmanagedControl)
        {

            ControlID controlTypeID = GetControlType(unmanagedControl);

            // Seven ControlID values map to specific wrappers; any other value becomes
            // AccessUnsupportedControl rather than failing.
            switch (controlTypeID)
            {
                case ControlID.TextBox:
                    return new AccessTextbox(unmanagedControl);
                case ControlID.Label:
                    return new AccessLabel(unmanagedControl);
                case ControlID.Line:
                    return new AccessLine(unmanagedControl);
                case ControlID.Rectangle:
                    return new AccessRectangle(unmanagedControl);
                case ControlID.Image:
                    return new AccessEmbeddedImage(unmanagedControl);
                // Subform controls become subreport wrappers, which read the embedded object name
                // from sourceObject.
                case ControlID.Subform:
                    return new AccessSubreport(unmanagedControl);
                case ControlID.PageBreak:
                    return new AccessPagebreak(unmanagedControl);               
                default:
                    return new AccessUnsupportedControl(unmanagedControl);
            }
        }
        
        private static ControlID GetControlType(object unmanagedControl)
         {
            // ControlType must come back boxed as a byte, or the unboxing cast throws before the
            // conversion to ControlID.
            return (ControlID)(byte)AccessHelper.GetProperty(unmanagedControl, "ControlType");
         }
    }
}
