using System.Runtime.InteropServices;

namespace DataDynamics.Reports.Imports.Access
{
    /// <summary>
    /// Provides a mechanism for obtaining a <see cref="Section"/> object
    /// for the specified report section.
    /// </summary>
	[StructLayout(LayoutKind.Auto)]
	struct SectionIndex
	{
		private int _ordinalIndex;

		internal SectionIndex (int ordinalIndex)
		{
			_ordinalIndex = ordinalIndex;
		}

		internal int OrdinalIndex
		{
			get
			{
				return _ordinalIndex;
			}
		}

		public static readonly SectionIndex Detail = new SectionIndex(0);

		public static readonly SectionIndex ReportHeader = new SectionIndex(1);

		public static readonly SectionIndex ReportFooter = new SectionIndex(2);

		public static readonly SectionIndex PageHeader = new SectionIndex(3);

		public static readonly SectionIndex PageFooter = new SectionIndex(4);

        /// <summary>
        /// Gets the group level.
        /// </summary>
        /// <value>The group level.</value>
        public int GroupLevel
        {
            get
            {
                // Group sections come in header/footer pairs from ordinal 5: 5 and 6 are level 0,
                // 7 and 8 level 1. Fixed sections report -1.
                if (_ordinalIndex > 4)
                    return (_ordinalIndex - 5)/2;
                return -1;
            }
        }

		public static readonly SectionIndex GroupHeader1 = new SectionIndex(5);

        public static bool operator ==(SectionIndex section1, SectionIndex section2)
        {
            return section1.OrdinalIndex == section2.OrdinalIndex;
        }

        public static bool operator !=(SectionIndex section1, SectionIndex section2)
        {
            return section1.OrdinalIndex != section2.OrdinalIndex;
        }

        public override int GetHashCode()
        {
            // Equal values share an ordinal, so this hash stays consistent with ==.
            return _ordinalIndex;
        }

        public override bool Equals(object obj)
        {
            return obj is SectionIndex && this == (SectionIndex) obj;
        }

        /// <summary>
        /// Gets true if current section is group header.
        /// </summary>
        public bool IsGroupHeader
        {
            get 
            { 
                // C# remainder keeps the dividend's sign, so fixed sections 0-4 give 0 or -1 and
                // never count as headers. Group headers sit at 5, 7, 9 and footers at 6, 8, 10.
                return (((_ordinalIndex-4) % 2) == 1);
            }
        }

        /// <summary>
        /// Gets section index for next group header or group footer.
        /// </summary>
        public SectionIndex NextGroupHeaderFooter
        {
            get
            {
                // Stepping by two keeps the same kind, e.g. 5 (header, level 0) becomes 7 (header,
                // level 1).
                return new SectionIndex(_ordinalIndex+2);
            }
        }

        /// <summary>
        /// Gets section index for the next section.
        /// </summary>
        public SectionIndex NextSection
        {
            get 
            { 
                // From a group header this gives its footer, e.g. 5 becomes 6.
                return new SectionIndex(_ordinalIndex+1);
            }
        }

        public bool Equals(SectionIndex other)
        {
            return this == other;
        }
    }
}
