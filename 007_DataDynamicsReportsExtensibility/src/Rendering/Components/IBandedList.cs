/*
 * Describes a banded list with header and footer bands, group and detail collections, and settable
 * keep-together and page-break flags.
 */
using System.Collections;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IBandedList
	{
		IBand Header { get; }

		IBand Footer { get; }

		ICollection Groups { get;}

		ICollection Details { get;}

		bool KeepTogether { get; set; }

		bool PageBreakAtStart { get; set; }

		bool PageBreakAtEnd { get; set; }
	}
}
