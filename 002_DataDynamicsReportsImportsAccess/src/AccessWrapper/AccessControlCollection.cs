/*
 * Exposes the Controls collection of an Access report or section as a read-only ICollection of
 * typed control wrappers. The item count is read once from COM when the collection is built, and
 * it sets the size of a cache array. The indexer creates a wrapper through AccessControlFactory
 * the first time each position is read, and it returns that same instance on later reads. The
 * enumerator reads items through the indexer, so enumerating also fills the cache. Disposing the
 * collection disposes each cached wrapper, so wrappers taken from it are disposed along with it.
 */
using System;
using System.Collections;
using DataDynamics.Reports.Imports.Access.AccessWrapper.Controls;
using System.Globalization;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper
{
    /// <summary>
    /// Holds AccessControlBase objectrs.  This class implements the IEncumerable interface.
    /// </summary>
    internal class AccessControlCollection : AccessObjectBase, ICollection
    {
        /// <summary>
        /// One slot per COM item, null until that position is first read; its length serves as
        /// Count for the object's whole life.
        /// </summary>
        private AccessControlBase[] _controlCache;

        public AccessControlCollection(object unmanagedControlCollection)
            : base(unmanagedControlCollection)
        {
            // The COM count is read only here, so Count stays at this number; a count of zero
            // gives an empty cache, and then every index is out of range.
            _controlCache = new AccessControlBase[UnmanagedCount];
        }

        #region IEnumerable Members

        #region IList Members

        /// <summary>
        /// Gets an AccessControlBase object at the specified index.
        /// </summary>
        /// <param name="index">Index of report control to get.</param>        
        /// <returns>The control located at index.</returns>
        public AccessControlBase this[int index]
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }
                // Valid indexes run from 0 to Count-1; with Count 3, both -1 and 3 throw
                // ArgumentOutOfRangeException. The check uses the cached length, not a fresh COM
                // count.
                if (index < 0 || index > Count - 1)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                // Search the cache for the control.  We don't want to create multiple representations unless we need too.
                if (_controlCache[index] == null)
                {
                    // The factory reads the COM ControlType to choose the wrapper class; the COM
                    // Item index is the same as the cache index.
                    AccessControlBase control = AccessControlFactory.CreateControl(GetUnmanagedControl(index));
                    _controlCache[index] = control;
                }
                return _controlCache[index];
            }
        }
        #endregion
        #region ICollection Members
        public void CopyTo(Array array, int index)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // Copies through the indexer, so each control that was not yet cached is created and
            // cached here; the target array needs room from index to index+Count-1.
            for (int i = 0; i < Count; ++i)
            {
                array.SetValue(this[i], index + i);
            }
        }
        public int Count
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }
                return _controlCache.Length;
            }
        }
        public bool IsSynchronized
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }
                return false;
            }
        }
        public object SyncRoot
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }
                return this;
            }
        }
        #endregion
        #region IEnumerable Members
        public IEnumerator GetEnumerator()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // Each call returns a new enumerator positioned before the first item.
            return new AccessControlEnumerator(this);
        }
        #endregion
        #endregion
        #region Enumerator Class
        /// <summary>
        /// Enumerates AccessControlBase objects.
        /// </summary>
        public class AccessControlEnumerator : IEnumerator
        {
            private AccessControlCollection _controls;
            /// <summary>
            /// -1 means before the first element, so Current throws until MoveNext has been called
            /// once.
            /// </summary>
            private int _currentIndex = -1;

            public AccessControlEnumerator(AccessControlCollection controls)
            {
                _controls = controls;
            }

            /// <summary>
            /// Resets the enumerator to its initial position.
            /// </summary>
            public void Reset()
            {
                _currentIndex = -1;
            }
            public bool MoveNext()
            {
                ++_currentIndex;
                // Returns false once the index passes the last position; with Count 0, the first
                // call already returns false.
                if (_currentIndex > _controls.Count - 1)
                {
                    return false;
                }
                return true;
            }
            public object Current
            {
                get
                {
                    // Also throws after MoveNext has returned false, because the index is then
                    // past the end.
                    if (_currentIndex < 0 || _currentIndex > _controls.Count - 1)
                    {
                        throw new InvalidOperationException();
                    }
                    return _controls[_currentIndex];
                }
            }
        }
        #endregion        
        /// <summary>
        /// Disposes all controls in the collection.
        /// </summary>
        /// <param name="disposing">True if this object is disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Only wrappers that were actually read are in the cache, so only those are disposed;
            // the base disposal then runs for this collection's own object.
            if (disposing && _controlCache != null)
            {
                for(int i = 0;i < _controlCache.Length;++i)
                {
                    if (_controlCache[i] != null)
                    {
                        _controlCache[i].Dispose();
                    }
                }
            }
            base.Dispose (disposing);
        }

        private int UnmanagedCount
        {
            get 
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }
                // Convert.ToInt32 accepts whatever numeric type COM boxes the count as, whereas a
                // direct unboxing cast would need an exact int.
                return Convert.ToInt32(AccessHelper.GetProperty(UnmanagedObject, "Count"), CultureInfo.InvariantCulture);
            }
        }

        private object GetUnmanagedControl(int itemIndex)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // Calls the COM Item property with the index as its argument; callers go through the
            // indexer so that the resulting wrapper gets cached.
            return AccessHelper.GetProperty(UnmanagedObject, "Item", itemIndex);
        }
    }
}
