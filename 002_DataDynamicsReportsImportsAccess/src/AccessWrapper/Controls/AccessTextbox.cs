/*
 * Wraps a text box, adding reads for its data expression, running-sum mode, grow and shrink flags,
 * format string and decimal places to the text control properties.
 */
namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
    internal class AccessTextbox : AccessTextControlBase
    {
        public AccessTextbox(object unmanagedControlObject)
            : base(unmanagedControlObject)
        {
        }
        public string ControlSource
        {
            get {return (string)AccessHelper.GetProperty(UnmanagedObject, "ControlSource");}
        }
        /// <summary>
        /// RunningSum and DecimalPlaces are unboxed as bytes, so COM must return them boxed as
        /// exactly a byte.
        /// </summary>
        public byte RunningSum
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "RunningSum"); }
        }
        public bool CanGrow
        {
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "CanGrow"); }
        }
        public bool CanShrink
        {
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "CanShrink"); }
        }
        public string Format
        {
            get { return (string)AccessHelper.GetProperty(UnmanagedObject, "Format"); }
        }
        public byte DecimalPlaces
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "DecimalPlaces"); }
        }
    }
}
