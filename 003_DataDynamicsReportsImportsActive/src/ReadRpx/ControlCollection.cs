using System;
using System.Collections;

namespace DataDynamics.Reports.Imports.ActiveReports.ReadRpx
{
	/// <summary>
	/// Represents a collection of objects derived from <see cref="Control"/>.
	/// </summary>
	[Serializable]
	internal sealed class ControlCollection : IList, ICloneable
	{
		private enum Tag
		{
			Default,
		}
		// Private instance fields

		private const int _defaultCapacity = 16;
		/// <summary>
		/// Only the first _count slots of _array are elements. Every slot from _count to the end is
		/// null, because removals, Clear and capacity changes all keep the tail empty.
		/// </summary>
		private Control[] _array;
		private int _count = 0;

		/// <summary>
		/// Every change bumps this so that live enumerators fail fast. It is not serialized, so a
		/// deserialized collection starts again at 0.
		/// </summary>
		[NonSerialized]
		private int _version = 0;

		private ControlCollection(Tag tag)
		{
		}

		/// <summary>
		/// Initializes a new, empty instance of the ControlCollection class.
		/// </summary>
		public ControlCollection()
		{
			// Starts with 16 slots, so the array is reallocated only when the 17th element is
			// added.
			_array = new Control[_defaultCapacity];
		}

		/// <summary>
		/// Initializes a new instance of the ControlCollection class with the specified initial capacity.
		/// </summary>
		/// <param name="capacity">
		/// The number of elements that the new instance of the ControlCollection class can initially store.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The capacity is negative.
		/// </exception>
		public ControlCollection(int capacity)
		{
			if (capacity < 0)
				throw new ArgumentOutOfRangeException("capacity", capacity, "Argument cannot be negative.");
			// A capacity of zero is allowed. The first Add then grows the array to the default 16
			// through EnsureCapacity.
			_array = new Control[capacity];
		}

		/// <summary>
		/// Intializes a new instance of the ControlCollection class that contains elements copied from the specified collection
		/// </summary>
		/// <param name="collection">
		/// The collection whose elements are copied to the new list.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// The collection argument is a null reference.
		/// </exception>
		public ControlCollection(ControlCollection collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");
			// Sized exactly to the source, so AddRange copies without reallocating.
			_array = new Control[collection.Count];
			AddRange(collection);
		}

		/// <summary>
		/// Intializes a new instance of the ControlCollection class that contains elements copied from the specified array.
		/// </summary>
		/// <param name="array">
		/// The array whose elements are copied to the new list.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// The array argument is a null reference.
		/// </exception>
		public ControlCollection(Control[] array)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			_array = new Control[array.Length];
			AddRange(array);
		}

		// Public instance properties

		/// <summary>
		/// Gets or sets the number of elements that the ControlCollection can contain.
		/// </summary>
		/// <value>
		/// The number of elements that the ControlCollection can contain.
		/// </value>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The value specified for a set operation is less than <see cref="Count"/>.
		/// </exception>
		public int Capacity
		{
			get { return _array.Length; }
			set
			{
				// The same capacity returns early and skips a needless array copy.
				if (value == _array.Length)
					return;
				if (value < _count)
					throw new ArgumentOutOfRangeException("Capacity", value, "Value cannot be less than Count.");
				// Zero becomes the default capacity, not an empty array. TrimToSize on an empty
				// collection therefore leaves 16 slots.
				if (value == 0)
				{
					_array = new Control[_defaultCapacity];
					return;
				}
				Control[] newArray = new Control[value];
				// Only the live elements are copied, so the new tail stays null.
				Array.Copy(_array, newArray, _count);
				_array = newArray;
			}
		}

		/// <summary>
		/// Gets the number of elements contained in the ControlCollection.
		/// </summary>
		/// <value>
		/// The number of elements contained in the ControlCollection.
		/// </value>
		public int Count
		{
			get { return _count; }
		}

		/// <summary>
		/// Gets a value indicating whether the ControlCollection is a fixed size.
		/// </summary>
		/// <value>
		/// <b>False</b>, since the ControlCollection can dynamically grow in size.
		/// </value>
		public bool IsFixedSize
		{
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether the ControlCollection is read-only.
		/// </summary>
		/// <value>
		/// <b>False</b>, since the ControlCollection is not read-only.
		/// </value>
		public bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether access to the ControlCollection is synchronized (thread-safe).
		/// </summary>
		/// <value>
		/// <b>False</b>, since the access to ControlCollection is no synchronized (thread-safe).
		/// </value>
		public bool IsSynchronized
		{
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether the ControlCollection requires unique elements.
		/// </summary>
		/// <value>
		/// <b>False</b>, since the ControlCollection allows duplicate elements.
		/// </value>
		public bool IsUnique
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the element at the specified index.
		/// </summary>
		/// <value>
		/// The element at the specified index.
		/// </value>
		/// <exception cref="ArgumentOutOfRangeException">
		/// index is less than zero.
		/// -or-
		/// index is equal to or greater than <see cref="Count"/>.
		/// </exception>
		public Control this[int index]
		{
			get
			{
				ValidateIndex(index);
				return _array[index];
			}
			set
			{
				ValidateIndex(index);
				// Replacing an element counts as a change and invalidates open enumerators.
				++_version;
				_array[index] = value;
			}
		}

		object IList.this[int index]
		{
			get { return this[index]; }
			set
			{
				// A value that is not a Control throws InvalidCastException. Null passes the cast
				// and is stored.
				this[index] = (Control)value;
			}
		}

		/// <summary>
		/// Gets an object that can be used to synchronize access to the collection.
		/// </summary>
		/// <value>
		/// An object that can be used to synchronize access to the collection.
		/// </value>
		public object SyncRoot
		{
			get { return this; }
		}

		// Public instance methods

		/// <summary>
		/// Adds a Control to the end of the ControlCollection.
		/// </summary>
		/// <param name="value">
		/// The Control to be added to the end of the ControlCollection.
		/// </param>
		/// <returns>
		/// The ControlCollection index at which the value has been added.
		/// </returns>
		public int Add(Control value)
		{
			// Grows only when every slot is used. EnsureCapacity decides the new size.
			if (_count == _array.Length)
				EnsureCapacity(_count + 1);
			++_version;
			_array[_count] = value;
			// The post-increment returns the index just filled, for example 0 for the first
			// element.
			return _count++;
		}

		int IList.Add(object value)
		{
			return Add((Control)value);
		}

		/// <summary>
		/// Copies the elements of another ControlCollection to the end of the ControlCollection.
		/// </summary>
		/// <param name="collection">
		/// The ControlCollection whose elements should be add to the end of the ControlCollection.
		/// </param>
		/// <exception cref="ArgumentNullException"></exception>
		public void AddRange(ControlCollection collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection");
			// Nothing to do.
			if (collection.Count == 0)
				return;
			if (_count + collection.Count > _array.Length)
				EnsureCapacity(_count + collection.Count);
			++_version;
			// Copies straight from the other backing array, bounded by its Count, so its spare
			// null slots are never appended.
			Array.Copy(collection._array, 0, _array, _count, collection.Count);
			_count += collection.Count;
		}

		/// <summary>
		/// Copies the elements of specified System.Array of Control objects to the end of the ControlCollection.
		/// </summary>
		/// <param name="array">
		/// The System.Array whose elements should be add to the end of the ControlCollection.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// </exception>
		public void AddRange(Control[] array)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			if (array.Length == 0)
				return;
			if (_count + array.Length > _array.Length)
				EnsureCapacity(_count + array.Length);
			++_version;
			Array.Copy(array, 0, _array, _count, array.Length);
			_count += array.Length;
		}

		/// <summary>
		/// Searches the elements of a sorted ControlCollection for a specific element
		/// using the IComparable interface implemented by each element of the ControlCollection
		/// and by the specified object.
		/// </summary>
		/// <param name="value">
		/// The object for which to search.
		/// </param>
		/// <returns>
		/// The index of the element that matches <em>value</em>, if found; a negative number otherwise.
		/// </returns>
		/// <remarks>
		/// The elements of the ControlCollection are assumed to have been previously sorted with Array.Sort. 
		/// </remarks>
		public int BinarySearch(Control value)
		{
			// Meaningful only after Sort() with the default ordering. A miss returns the bitwise
			// complement of the insertion index, which is always negative.
			return Array.BinarySearch(_array, 0, _count, value);
		}

		/// <summary>
		/// Removes all objects from the ControlCollection.
		/// </summary>
		public void Clear()
		{
			// Nothing to do.
			if (_count == 0)
				return;
			++_version;
			// Releases the references but keeps the current capacity.
			Array.Clear(_array, 0, _count);
			_count = 0;
		}

		/// <summary>
		/// Creates a shallow copy of the ControlCollection.
		/// </summary>
		/// <returns>
		/// A ControlCollection that is a shallow copy of this ControlCollection.
		/// </returns>
		/// <remarks>
		/// A shallow copy of a collection is a new collection populated with references to 
		/// the elements of the original collection. Changes made to a copy, by assigning new
		/// values to the elements of the copy, nor applied to the original collection. But
		/// any changes made to the properties or methods of the elements referenced in the copy
		/// are also applied to the elements referenced in the original collection.
		/// Use shallow copy when you want the new collection to reflect the changes made to
		/// the original collection's existing elements.
		/// </remarks>
		public object Clone()
		{
			// Sized to _count, so a clone of an empty collection has zero capacity until its first
			// Add.
			ControlCollection copy = new ControlCollection(_count);
			Array.Copy(_array, 0, copy._array, 0, _count);
			copy._count = _count;
			// The copy starts from the same version number, but enumerators check only the
			// instance they were created from.
			copy._version = _version;
			return copy;
		}

		/// <summary>
		/// Determines whether an element is in the ControlCollection.
		/// </summary>
		/// <param name="value">
		/// TheControl to locate in the ControlCollection.
		/// </param>
		/// <returns>
		/// <b>True</b> if value is found in the ControlCollection; otherwise <b>false</b>.
		/// </returns>
		public bool Contains(Control value)
		{
			return IndexOf(value) >= 0;
		}

		bool IList.Contains(object value)
		{
			// The IList members cast first, so an argument that is not a Control throws instead of
			// returning false or -1.
			return Contains((Control)value);
		}

		/// <summary>
		/// Copies the entire ControlCollection to a compatible one-dimensional System.Array,
		/// starting at the beginning of the target array.
		/// </summary>
		/// <param name="array">
		/// The one-dimersional System.Array that is the destination of the elements from ControlCollection.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// The array argument is a null reference.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// The array argument is multi-dimensional array
		/// -or-
		/// the Count is larger than the array length.
		/// </exception> 
		public void CopyTo(Control[] array)
		{
			CheckTargetArray(array, 0);
			Array.Copy(_array, array, _count);
		}

		/// <summary>
		/// Copies the ControlCollection or a portion of it to a one-dimensional System.Array,
		/// starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">
		/// The one-dimersional System.Array that is the destination of the elements from ControlCollection.
		/// </param>
		/// <param name="arrayIndex">
		/// The index at which copying begins.</param>
		/// <exception cref="ArgumentNullException">
		/// The array argument is a null reference.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// The array argument is multi-dimensional array
		/// -or-
		/// the Count is larger than the array length from arrayIndex to end of array.
		/// </exception> 
		/// <exception cref="ArgumentOutOfRangeException">
		/// arrayIndex is less than zero
		/// </exception> 
		public void CopyTo(Control[] array, int arrayIndex)
		{
			CheckTargetArray(array, arrayIndex);
			Array.Copy(_array, 0, array, arrayIndex, _count);
		}

		void ICollection.CopyTo(Array array, int arrayIndex)
		{
			// Validation runs before the cast, so null, multidimensional or too-small targets
			// raise argument exceptions. Any array that is not a Control[] then fails at the cast.
			CheckTargetArray(array, arrayIndex);
			CopyTo((Control[])array, arrayIndex);
		}

		/// <summary>
		/// returns an enumerator that can iterate through the collections.
		/// </summary>
		/// <returns>
		/// An enumerator that can iterate through the collections.
		/// </returns>
		public IEnumerator GetEnumerator()
		{
			return new Enumerator(this);
		}

		/// <summary>
		/// Searches for the specified Control and returns the zero-based index
		/// of the first occurrence within the entire CotrolCollection.
		/// </summary>
		/// <param name="value">The Control to locate in the ControlCollection.</param>
		/// <returns>
		/// The zero-based index of the first occurrence of value in the entire
		/// ControlCollection, if found; otherwise, -1.
		/// </returns>
		public int IndexOf(Control value)
		{
			// The search stops at _count, so looking for null never matches an unused slot.
			return Array.IndexOf(_array, value, 0, _count);
		}

		int IList.IndexOf(object value)
		{
			return IndexOf((Control)value);
		}

		/// <summary>
		/// Inserts an element into the ControlCollection at the specified index.
		/// </summary>
		/// <param name="index">
		/// The zero-based index at which value should be inserted.
		/// </param>
		/// <param name="value">
		/// The Object to insert.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// index is less than zero
		/// -or-
		/// index is greater than Count.
		/// </exception> 
		/// <remarks>
		/// If Count already equals Capacity, the capacity of the ControlCollection
		/// is increased by automatically reallocating the internal array, and the
		/// existing elements are copied to the new array before the new element is added.
		/// </remarks>
		public void Insert(int index, Control value)
		{
			if (index < 0)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
			if (index > _count)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot exceed Count.");
			if (_count == _array.Length)
				EnsureCapacity(_count + 1);
			++_version;
			// Shifts the tail right to open a gap. With Count 4 and index 1, elements 1..3 move to
			// 2..4. Inserting at Count appends without shifting.
			if (index < _count)
				Array.Copy(_array, index, _array, index + 1, _count - index);
			_array[index] = value;
			_count++;
		}

		void IList.Insert(int index, object value)
		{
			Insert(index, (Control)value);
		}

		/// <summary>
		/// Removes the first occurrence of specific Control from the ControlCollection.
		/// </summary>
		/// <param name="value">
		/// The Control object value to remove from the ControlCollection.
		/// </param>
		/// <remarks>
		/// If value is not found in the ControlCollection, no error occurs and the collection
		/// remains unchanged.
		/// </remarks>
		public void Remove(Control value)
		{
			int index = IndexOf(value);
			if (index >= 0)
				RemoveAt(index);
		}

		void IList.Remove(object value)
		{
			Remove((Control)value);
		}

		/// <summary>
		/// Removes the element at the specified index of the ControlCollection.
		/// </summary>
		/// <param name="index">
		/// The zero-based index of the element to remove.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// index is less than zero.
		/// -or-
		/// index is equal to or greater than <see cref="Count"/>.
		/// </exception>
		public void RemoveAt(int index)
		{
			ValidateIndex(index);
			++_version;
			// _count drops first, so the copy length is the number of elements after index. With
			// Count 5 and index 1, three elements move from 2..4 to 1..3.
			if (--_count > index)
				Array.Copy(_array, index + 1, _array, index, _count - index);
			// Nulls the vacated last slot to keep the tail invariant and drop the removed
			// reference.
			_array[_count] = null;
		}

		/// <summary>
		/// Removes a range of elements from the ControlCollection.
		/// </summary>
		/// <param name="index">
		/// The zero-based starting index of the range of elements to remove.
		/// </param>
		/// <param name="count">
		/// The number of elements to remove
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// The index is less than zero
		/// -or-
		/// the count is less than zero.
		/// </exception> 
		public void RemoveRange(int index, int count)
		{
			if (index < 0)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
			if (count < 0)
				throw new ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");
			// The range must lie inside Count. With Count 5, index 3 and count 3 throws.
			if (index + count > _count)
				throw new ArgumentException("Arguments denote invalid range of elements.");
			// Nothing to do.
			if (count == 0)
				return;
			++_version;
			// With Count 6 and RemoveRange(1, 2), Count becomes 4, elements 3..5 move to 1..3, and
			// slots 4 and 5 are cleared.
			_count -= count;
			if (index < _count)
				Array.Copy(_array, index + count, _array, index, _count - index);
			// Clear Last-Elements 
			Array.Clear(_array, _count, count);
		}

		/// <summary>
		/// Reverses the order of the elements in the entire ControlCollection.
		/// </summary>
		/// <remarks>
		/// This method does nothing if the ControlCollection contains less than
		/// two elements.
		/// </remarks>
		public void Reverse()
		{
			if (_count <= 1)
				return; // Don't update the version.
			++_version;
			Array.Reverse(_array, 0, _count);
		}

		/// <summary>
		/// Reverses the order of the elements in the specified range
		/// of the ControlCollection.
		/// </summary>
		/// <param name="index">
		/// The zero-based starting index of the ControlCollection to reverse.
		/// </param>
		/// <param name="count">
		/// The number of elements in the ControlCollection to reverse.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <para>index is less than zero.</para>
		/// <para>-or-</para>
		/// <para><em>count</em> is less than zero.</para>
		/// </exception>
		/// <exception cref="ArgumentException">
		/// The range specified by <em>index</em> and <em>count</em> 
		/// is not a valid range in <see cref="ControlCollection"/>.
		/// </exception>
		public void Reverse(int index, int count)
		{
			if (index < 0)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
			if (count < 0)
				throw new ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");
			if (index + count > _count)
				throw new ArgumentException("Arguments denote invalid range of elements.");
			if (count <= 1 || _count <= 1)
				return; // Don't update the version.
			++_version;
			Array.Reverse(_array, index, count);
		}

		/// <summary>
		/// Sorts the elements in the entire ControlCollection.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// Not all elements of the ControlCollection implement the IComparable interface.
		/// </exception>
		public void Sort()
		{
			if (_count <= 1)
				return; // Don't update the version.
			++_version;
			// Array.Sort needs every element to implement IComparable and throws
			// InvalidOperationException otherwise. Equal elements may change order.
			Array.Sort(_array, 0, _count);
		}

		/// <summary>
		/// Sorts a range of elements in the entire ControlCollection. the elements are sorted using
		/// the specified comparer.
		/// </summary>
		/// <param name="comparer">
		/// The IComparer implementation to use when comparing elements.
		/// </param>
		public void Sort(IComparer comparer)
		{
			if (_count <= 1)
				return; // Don't update the version.
			++_version;
			Array.Sort(_array, 0, _count, comparer);
		}

		/// <summary>
		/// Sorts a range of elements in the entire ControlCollection. The elements in 
		/// the specified range are sorted using the specified comparer.
		/// </summary>
		/// <param name="index">
		/// The zero-based starting index of the range to sort.
		/// </param>
		/// <param name="count">
		/// The number of elements in the range to sort.
		/// </param>
		/// <param name="comparer">
		/// The IComparer implementation to use.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <para>index is less than zero.</para>
		/// <para>-or-</para>
		/// <para>count is less than zero.</para>
		/// </exception>
		/// <exception cref="ArgumentException">
		/// The range specified by index and count is not a valid range in the ControlCollection.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// Not all elements of the ControlCollection implement the IComparable interface.
		/// </exception>
		public void Sort(int index, int count, IComparer comparer)
		{
			if (index < 0)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
			if (count < 0)
				throw new ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");
			if (index + count > _count)
				throw new ArgumentException("Arguments denote invalid range of elements.");
			if (count <= 1 || _count <= 1)
				return; // Don't update the version.
			++_version;
			Array.Sort(_array, index, count, comparer);
		}

		/// <summary>
		/// Copies the elements of the ControlCollection to a new array of Control.
		/// </summary>
		/// <returns>
		/// A new with copies of the elements of the ControlCollection
		/// </returns>
		public Control[] ToArray()
		{
			Control[] array = new Control[_count];
			Array.Copy(_array, array, _count);
			return array;
		}

		/// <summary>
		/// Sets the total number of elements the internal data structure can hold
		/// to the actual number of elements it contains.
		/// </summary>
		public void TrimToSize()
		{
			// Goes through the Capacity setter, so a Count of zero yields the default capacity.
			Capacity = _count;
		}

		// Private methods
		private void CheckEnumIndex(int index)
		{
			// Fails before the first MoveNext (index -1) and after MoveNext has returned false.
			if (index < 0 || index >= _count)
				throw new InvalidOperationException("Enumerator is not on a collection element.");
		}

		private void CheckEnumVersion(int version)
		{
			if (version != _version)
				throw new InvalidOperationException("Enumerator invalidated by modification to collection.");
		}

		private void CheckTargetArray(Array array, int arrayIndex)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			if (array.Rank > 1)
				throw new ArgumentException("Argument cannot be multidimensional.", "array");
			if (arrayIndex < 0)
				throw new ArgumentOutOfRangeException("arrayIndex", arrayIndex, "Argument cannot be negative.");
			if (arrayIndex >= array.Length)
				throw new ArgumentException("Argument must be less than array length.", "arrayIndex");
			if (_count > array.Length - arrayIndex)
				throw new ArgumentException("Argument must be large enough for collection.", "array");
		}

		private void EnsureCapacity(int minimum)
		{
			// Doubles the size, or uses the requested minimum when that is larger. From 16 slots
			// holding 10 and adding 40, doubling gives 32 < 50, so 50 is used.
			int newCapacity = (_array.Length == 0 ? _defaultCapacity : _array.Length * 2);
			if (newCapacity < minimum)
				newCapacity = minimum;
			Capacity = newCapacity;
		}

		private void ValidateIndex(int index)
		{
			if (index < 0)
				throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
			if (index >= _count)
				throw new ArgumentOutOfRangeException("index", index, "Argument must be less than Count.");
		}

		// Private nested types
		[Serializable]
		private sealed class Enumerator : IEnumerator
		{
			// Private instance fields
			private readonly ControlCollection _collection;
			/// <summary>
			/// Version captured at creation. Any later change to the collection makes this
			/// enumerator throw.
			/// </summary>
			private readonly int _version;
			private int _index;

			// Internal constructors
			internal Enumerator(ControlCollection collection)
			{
				_collection = collection;
				_version = collection._version;
				_index = -1;
			}

			// Public instance properties

			// returns current element
			public Control Current
			{
				get
				{
					_collection.CheckEnumIndex(_index);
					// The index check runs first, so a finished enumerator reports that before any
					// modification.
					_collection.CheckEnumVersion(_version);
					return _collection[_index];
				}
			}
			// returns current element
			object IEnumerator.Current
			{
				get { return Current; }
			}

			/// <summary>
			/// Advances the enumerator to the next element in the collection
			/// and returns true if the enumerator is advanced successfully
			/// or false if the enumerator has passed the end of the collection.
			/// </summary>
			/// <returns>
			/// <b>True</b> if the enumerator is advanced successfully; otherwise <b>false</b>
			/// </returns>
			/// <exception cref="InvalidOperationException">
			/// The enumerator is invalidated by modification to collection.
			/// </exception>
			public bool MoveNext()
			{
				_collection.CheckEnumVersion(_version);
				// The index keeps rising past the end, and repeated calls keep returning false.
				return ++_index < _collection.Count;
			}

			public void Reset()
			{
				// Reset also throws once the collection has been modified.
				_collection.CheckEnumVersion(_version);
				_index = -1;
			}
		}
	}
}
