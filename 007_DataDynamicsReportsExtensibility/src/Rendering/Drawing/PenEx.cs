/*
 * Describes an abstract pen that is marshaled by reference across application domains. Subclasses
 * store its brush, color, width, dash style, alignment and start and end caps, and supply cloning.
 */
using System;
using DataDynamics.Reports.Extensibility.Drawing;

namespace DataDynamics.Reports.Extensibility.Rendering.Drawing
{
	public abstract class PenEx : MarshalByRefObject, ICloneable, IDisposable
	{
		#region ICloneable Members

		public abstract object Clone ();

		#endregion

		public abstract BrushEx Brush
		{
			get;
			set;
		}

		public abstract ColorEx Color
		{
			get;
			set;
		}

		public abstract float Width
		{
			get;
			set;
		}

		public abstract PenStyleEx DashStyle
		{
			get;
			set;
		}

		public abstract PenAlignment Alignment
		{
			get;
			set;
		}

		public abstract LineCap StartCap
		{
			get;
			set;
		}

		public abstract LineCap EndCap
		{
			get;
			set;
		}
		
		protected PenEx ()
		{
		}	

		protected virtual void Dispose ( bool disposing )
		{
		}

		/// <summary>
		/// Calls the virtual Dispose(true). Subclasses override Dispose(bool) to release what they
		/// own, because the base version does nothing.
		/// </summary>
		public void Dispose ()
		{
			Dispose ( true );
		}
	}
}
