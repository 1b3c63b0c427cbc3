/*
 * Provides an abstract string format base that is marshaled by reference. Dispose forwards to an
 * empty, overridable Dispose(true).
 */
using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Drawing
{
	public abstract class StringFormatEx : MarshalByRefObject, IDisposable
	{
		protected StringFormatEx ()
		{
		}

		protected virtual void Dispose ( bool disposing )
		{
		}

		public void Dispose ()
		{
			Dispose ( true );
		}
	}
}
