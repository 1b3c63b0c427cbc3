namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
    /// <summary>
    /// Represents a pagebreak control in Access.
    /// </summary>
    internal class AccessPagebreak : AccessControlBase
    {
        /// <summary>
        /// A page break has only position and section. The overrides below supply fixed values for
        /// everything else.
        /// </summary>
        public AccessPagebreak(object unmanagedControlObject)
            : base(unmanagedControlObject)
        {
        }
        /// <summary>
        /// Pagebreaks don't have a tag, so return an empty string.
        /// </summary>
        public override string Tag
        {
            get
            {
                // This avoids reading a Tag property from the COM object for a page break.
                return string.Empty;
            }
        }
        /// <summary>
        /// Pagebreaks don't have a width, so return 360 twips.
        /// </summary>
        public override short Width
        {
            get
            {
                // The fixed width of 360 twips is a quarter inch, given 1440 twips per inch.
                return 360;//The same width as Access defaults to for any textbox page break.  Although it doesn't show in Access, it is save in the mdb so we must account for it.
            }
        }
        /// <summary>
        /// Pagebreaks don't have a height, so return zero.
        /// </summary>
        public override short Height
        {
            get
            {
                // A zero height means the break takes no vertical space in the converted layout.
                return 0;
            }
        }
        /// <summary>
        /// Pagebreaks don't have a border style, so return zero.
        /// </summary>
        public override byte BorderStyle
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Pagebreaks don't have a border thickness, so return zero.
        /// </summary>
        public override byte BorderWidth
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Pagebreaks don't have a border color, so return zero.
        /// </summary>
        public override int BorderColor
        {
            get { return 0; }
        }
        /// <summary>
        /// Pagebreaks don't have a special effect, so return zero.
        /// </summary>
        public override byte SpecialEffect
        {
            get { return 0; }
        }
    }   
 }
