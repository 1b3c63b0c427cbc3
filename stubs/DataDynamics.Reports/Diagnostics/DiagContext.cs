// Stand-in for the report engine: its diagnostic tracing, written through System.Diagnostics.Trace.
using System.Diagnostics;
using System.Globalization;

namespace DataDynamics.Reports.Diagnostics
{
	/// <summary>
	/// Traces the messages of one named part of the engine, each prefixed with that name.
	/// </summary>
	public sealed class DiagContext
	{
		private readonly string _name;

		private DiagContext(string name)
		{
			_name = name;
		}

		public static DiagContext Create(string name)
		{
			return new DiagContext(name);
		}

		public void TraceInformation(string format, params object[] args)
		{
			Trace.TraceInformation("{0}: {1}", _name, string.Format(CultureInfo.InvariantCulture, format, args));
		}

		public void TraceError(string message)
		{
			Trace.TraceError("{0}: {1}", _name, message);
		}
	}

	public static class Tracer
	{
		public static void Trace(string message)
		{
			System.Diagnostics.Trace.WriteLine(message);
		}
	}
}
