using System;
using DataDynamics.Reports.Extensibility.Rendering.Components;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Describes a member of a CrossTab grouping (row or column)
	/// </summary>
	public abstract class DataMember
	{
		/// <summary>
		/// Specifies the child groupings of this group
		/// </summary>
        public abstract DataGroupingCollection Children
		{
			get;
		}

		/// <summary>
		/// Specifies the parent group of this instance.
		/// </summary>
		public abstract DataMember Parent
		{
			get;
		}

        /// <summary>
        /// Index of related value in cells collection.
        /// </summary>
		public abstract int MemberCellIndex
		{
			// Index into DataCellCollection used to find this member's cell values.
			get;
		}

		/// <summary>
		/// Heading Span
		/// </summary>
		public abstract int MemberHeadingSpan
		{
			get;
		}

		/// <summary>
		/// CustomProperties specify the extended, name-value pair from the report definition.
		/// </summary>
		public abstract CustomPropertyCollection CustomProperties
		{
			get;
		}

		/// <summary>
		/// Indicates if this instance is static?
		/// </summary>
		public abstract bool IsStatic
		{
			get;
		}

		/// <summary>
		/// Indicates if this instance is total?
		/// </summary>
		public abstract bool IsTotal
		{
			get;
		}

		/// <summary>
		/// IsHidden
		/// </summary>
		public abstract bool Hidden
		{
			get;
		}

		/// <summary>
		/// Name used for this member's element when data is output; DataElementOutput controls
		/// whether it is written.
		/// </summary>
		public abstract string DataElementName
		{
			get;
		}

		/// <summary>
		/// No element (or, also, no attribute) for Data will be rendered if NoOutput.
		/// </summary>
		public abstract DataElementOutput DataElementOutput
		{
			get;
		}
	}
}
