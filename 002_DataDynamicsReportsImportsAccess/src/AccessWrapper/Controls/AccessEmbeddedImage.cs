/*
 * Wraps an image control, adding picture source, type and sizing reads to the background
 * properties, and implements IAccessImage just as AccessReport does for report pictures.
 */
namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
    /// <summary>
    /// Contains image that was saved to the report file itself.
    /// </summary>
    internal class AccessEmbeddedImage : AccessBackgroundControlBase, IAccessImage
    {
        public AccessEmbeddedImage(object unmanagedControlObject)
            : base(unmanagedControlObject)
        {
        }
        /// <summary>
        /// Reads the control's SizeMode property, where AccessReport reads PictureSizeMode for the
        /// same interface member.
        /// </summary>
        public byte SizeMode
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "SizeMode"); }
        }
        public string Picture
        {
            get { return (string)AccessHelper.GetProperty(UnmanagedObject, "Picture"); }
        }
        public byte PictureType
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "PictureType"); }
        }
    }
}
