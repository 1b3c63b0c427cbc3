using System;
using System.Runtime.InteropServices;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper
{
	/// <summary>
	/// Represents the base class of all wrappers.
	/// </summary>
	/// <remarks>
	/// This class must be disposed of when you're finished with it. The Using
	/// statement is the most convenient way to achieve this.
	/// </remarks>
	internal class AccessObjectBase : IDisposable
	{
		//
		// MEMBER FIELDS
		//
		private object _unmanagedObject;


		//
		// CONSTRUCTORS
		//
		

		/// <summary>
		/// Initializes an new <see cref="AccessObjectBase"/> with the specified COM
		/// Access object.
		/// </summary>
		/// <param name="unmanagedObject">
		/// COM object belonging to the Access object model.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <i>unmanagedObject</i> is <b>null</b>.
		/// </exception>
		protected AccessObjectBase(object unmanagedObject)
		{
			// Rejecting null here means a null field only ever means the wrapper has been
			// disposed, which IsDisposed relies on.
			if (unmanagedObject == null)
			{
				throw new ArgumentNullException("unmanagedObject");
			}

			_unmanagedObject = unmanagedObject;
		}


		//
		// PROPERTIES
		//
		

		/// <summary>
		/// The underlying COM Access object.
		/// </summary>
		protected object UnmanagedObject
		{
			get
			{
				return _unmanagedObject;
			}
		}


		/// <summary>
		/// System.Type object that reflects the underlying COM Access object.
		/// you can retrieve MemberInfo objects from this type for use in late
		/// binding invocations.
		/// </summary>
		protected System.Type UnmanagedType
		{
			get
			{
				// After disposal this throws NullReferenceException, since UnmanagedObject is then
				// null.
				return this.UnmanagedObject.GetType();
			}
		}


		/// <summary>
		/// Indicates if this object has been disposed of.
		/// </summary>
		protected bool IsDisposed
		{
			get
			{
				return _unmanagedObject == null;
			}
		}


		//
		// "IDISPOSABLE" IMPLEMENTATION
		//
		

		/// <summary>
		/// Disposes of this <see cref="AccessObjectBase"/> and the underlying
		/// unmanaged object.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// After an explicit Dispose the finalizer has nothing left to release.
			GC.SuppressFinalize(this);
		}


		/// <summary>
		/// Derived classes override this method to implement their own specific
		/// handling of disposal.
		/// </summary>
		/// <param name="disposing">
		/// Indicates if Dispose has been called manually or by the garbage
		/// collector. If this is <b>false</b> you shouldn't dispose of any other
		/// managed objects, since the order in which the garbage collector
		/// destroys these objects is non-deterministic.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if (_unmanagedObject != null)
			{
				// just disposing
				Marshal.ReleaseComObject(_unmanagedObject);
				// Clearing the field marks this wrapper disposed, so a second Dispose call or the
				// later finalizer never releases the COM object twice.
				_unmanagedObject = null;
			}
		}


		//
		// DESTRUCTOR
		//
		

		/// <summary>
		/// Destructor to catch any instances being disposed of by the garbage
		/// collector.
		/// </summary>
		~AccessObjectBase()
		{
			// The base release runs whatever the disposing flag is, so an undisposed wrapper still
			// lets go of its COM object here.
			this.Dispose(false);
		}
	}
}
