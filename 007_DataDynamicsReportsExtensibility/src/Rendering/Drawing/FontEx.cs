/*
 * Provides an abstract, cloneable font base that is marshaled by reference across application
 * domains. The public Dispose calls Dispose(true), an empty hook that subclasses override to free
 * what they hold.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Drawing
{
	public abstract class FontEx : MarshalByRefObject, ICloneable, IDisposable
	{
		#region ICloneable Members

		public abstract object Clone ();

		#endregion

		protected FontEx ()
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
