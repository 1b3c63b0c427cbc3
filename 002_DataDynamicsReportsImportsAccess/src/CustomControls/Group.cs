/*
 * Defines a report group (its expression, header and footer bands, paging flags and sort order)
 * and GroupCollection, a typed growable list of groups. Group.WriteXml writes a Group element
 * holding the group's name, its true flags, and then its header and footer through
 * HeaderFooterBand. GroupCollection keeps items in the first Count slots of an array that doubles
 * when full, and each change to contents or order bumps a version number. Its enumerator records
 * that number when created and throws once it differs, so changing the list inside a foreach fails
 * on the next step.
 */
#region Using Directives

using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

using DataDynamics.Reports.Extensibility.Definition.Components;

using DataDynamics.Reports.Expressions;	// for parsing			
using DataDynamics.Reports.ReportObjectModel;

#endregion

namespace DataDynamics.Reports.Imports.Access.CustomControls
{
	/// <summary>
	/// Summary description for Group.
	/// </summary>
	internal class Group
	{		
		#region Private Fields

		private const string DEFAULT_NAME = "Group";

		private HeaderFooterBand	_header;
		private HeaderFooterBand	_footer;
		private string			_name;
		private bool			_pageBreakAtStart;
		private bool			_pageBreakAtEnd;
		private bool			_keepTogether;
		private ExpressionInfo	_groupExpression;
		private SortByCollection _sorting;

		/// <summary>
		/// Shared counter for default names, giving Group1, Group2 and so on; it advances only when
		/// no name is passed.
		/// </summary>
		private static int _nameIndex = 1;
		#endregion

		#region Constructor

		public Group() : this("")
		{}

		public Group(string name)
		{
			// Bands and sorting are created up front so BandedList can read their heights and
			// items without null checks, unless a setter later stores null.
			_header		= new HeaderFooterBand();
			_footer		= new HeaderFooterBand();
			_sorting	= new SortByCollection();

			if(AccessHelper.StringIsNullOrEmpty(name))
			{
				_name = DEFAULT_NAME + _nameIndex;
				_nameIndex++;
			}
			else
				_name = name;
		}
		#endregion

		#region Public Properties

		public HeaderFooterBand Header
		{
			get{return _header;}
			set{_header = value;}
		}

		public HeaderFooterBand Footer
		{
			get{return _footer;}
			set{_footer = value;}
		}

		public string Name
		{
			get{return _name;}
			set{_name = value;}
		}

		/// <summary>
		/// Left null by the constructor; a null expression makes BandedList leave the group out of
		/// both its XML and its grouping chain.
		/// </summary>
		public ExpressionInfo GroupExpression
		{
			get{return _groupExpression;}
			set{_groupExpression = value;}
		}

		public bool PageBreakAtStart
		{
			get{return _pageBreakAtStart;}
			set{_pageBreakAtStart = value;}
		}

		public bool PageBreakAtEnd
		{
			get{return _pageBreakAtEnd;}
			set{_pageBreakAtEnd = value;}
		}

		public bool KeepTogether
		{
			get{return _keepTogether;}
			set{_keepTogether = value;}
		}

		public SortByCollection Sorting
		{
			get{return _sorting;}
		}

		#endregion
		
		#region Internal methods

		internal void WriteXml(XmlWriter writer)
		{
			// The element name is the DEFAULT_NAME constant, so every group is written as a Group
			// element whatever its Name.
			writer.WriteStartElement(DEFAULT_NAME);
			writer.WriteAttributeString("Name", _name);

			if(_pageBreakAtStart)
			{
				writer.WriteStartElement("PageBreakAtStart");
				writer.WriteString(_pageBreakAtStart.ToString());
				writer.WriteEndElement();
			}

			if(_pageBreakAtEnd)
			{
				writer.WriteStartElement("PageBreakAtEnd");
				writer.WriteString(_pageBreakAtEnd.ToString());
				writer.WriteEndElement();
			}

			if(_keepTogether)
			{
				writer.WriteStartElement("KeepTogether");
				writer.WriteString(_keepTogether.ToString());
				writer.WriteEndElement();
			}

			// Each band writes its RepeatOnNewPage flag ahead of its HeaderBand or FooterBand
			// element, so both land directly inside Group.
			if(_header != null)
				_header.WriteXml(writer,BandType.HeaderBand);
			
			if(_footer != null)
				_footer.WriteXml(writer, BandType.FooterBand);

			writer.WriteEndElement();
		}

		#endregion
	}
	#region GroupCollection Class

	/// <summary>
	/// Serialization covers the array and count; _version is NonSerialized, so a deserialized
	/// collection starts at version 0.
	/// </summary>
	[Serializable()] 
	internal sealed class GroupCollection : IList, ICloneable 
	{ 
		#region Constructors

		private enum Tag 
		{ 
			Default 
		} 

		private GroupCollection(Tag tag) 
		{} 

		public GroupCollection() 
		{ 
			_array = new Group[_defaultCapacity]; 
		} 

		public GroupCollection(int capacity) 
		{ 
			if (capacity < 0) 
				throw new ArgumentOutOfRangeException("capacity", 
					capacity, "Argument cannot be negative."); 

			_array = new Group[capacity]; 
		} 

		public GroupCollection(GroupCollection collection) 
		{ 
			if (collection == null) 
				throw new ArgumentNullException("collection"); 

			_array = new Group[collection.Count]; 
			AddRange(collection); 
		} 

		public GroupCollection(Group[] array) 
		{ 
			if (array == null) 
				throw new ArgumentNullException("array"); 

			_array = new Group[array.Length]; 
			AddRange(array); 
		} 

		#endregion

		#region Public Properties 

		public int Capacity 
		{ 
			get 
			{ 
				return _array.Length; 
			} 
			set 
			{ 
				// An equal value does nothing and a value below Count throws. Zero, which passes
				// only when Count is 0, resets to a fresh 16-slot array rather than an empty one;
				// any other value copies the first Count items into an array of exactly that size.
				if (value == _array.Length) 
					return; 

				if (value < _count) 
					throw new ArgumentOutOfRangeException("Capacity", 
						value, "Value cannot be less than Count."); 

				if (value == 0) 
				{ 
					_array = new Group[_defaultCapacity]; 
					return; 
				} 

				Group[] newArray = new Group[value]; 
				Array.Copy(_array, newArray, _count); 
				_array = newArray; 
			} 
		} 

		public int Count 
		{ 
			get 
			{ 
				return _count; 
			} 
		} 

		public bool IsFixedSize 
		{ 
			get 
			{ 
				return false; 
			} 
		} 

		public bool IsReadOnly 
		{ 
			get 
			{ 
				return false; 
			} 
		} 

		public bool IsSynchronized 
		{ 
			get 
			{ 
				return false; 
			} 
		} 

		public bool IsUnique 
		{ 
			get 
			{ 
				return false; 
			} 
		} 

		public Group this[int index] 
		{ 
			get 
			{ 
				ValidateIndex(index); 
				return _array[index]; 
			} 
			set 
			{ 
				ValidateIndex(index); 
				// The setter bumps the version even though Count is unchanged, so replacing an
				// item also invalidates open enumerators.
				++_version; 
				_array[index] = value; 
			} 
		} 

		object IList.this[int index] 
		{ 
			get 
			{ 
				return this[index]; 
			} 
			set 
			{ 
				// The cast throws InvalidCastException for a value that is not a Group; null
				// passes through.
				this[index] = (Group) value; 
			} 
		} 

		public object SyncRoot 
		{ 
			get 
			{ 
				return this; 
			} 
		} 

		#endregion

		#region Public Methods 

		public int Add(Group value) 
		{ 
			// For example a full 16-slot array grows through EnsureCapacity(17) to 32 slots; the
			// returned index is read before Count is incremented.
			if (_count == _array.Length) 
				EnsureCapacity(_count + 1); 

			_array[_count] = value; 
			_version++; 

			return _count++; 
		} 

		int IList.Add(object value) 
		{ 
			return this.Add((Group) value); 
		} 

		public void AddRange(GroupCollection collection) 
		{ 
			if (collection == null) 
				throw new ArgumentNullException("collection"); 

			if (collection.Count == 0) 
				return; 

			// Growth takes the larger of double the current size and the needed total: 30 items in
			// 32 slots plus 10 more needs 40, and doubling gives 64.
			if (_count + collection.Count > _array.Length) 
				EnsureCapacity(_count + collection.Count); 

			Array.Copy(collection._array, 0, _array, _count, collection.Count); 
			_version++; 
			_count += collection.Count; 
		} 

		public void AddRange(Group[] array) 
		{ 
			if (array == null) 
				throw new ArgumentNullException("array"); 

			if (array.Length == 0) 
				return; 

			if (_count + array.Length > _array.Length) 
				EnsureCapacity(_count + array.Length); 

			Array.Copy(array, 0, _array, _count, array.Length); 
			_version++; 
			_count += array.Length; 
		} 

		public int BinarySearch(Group value) 
		{ 
			// Searches only the first Count slots; the result is meaningful only if those items
			// are already in sorted order.
			return Array.BinarySearch(_array, 0, _count, value); 
		} 

		public void Clear() 
		{ 
			if (_count == 0) 
				return; 

			_version++; 
			// Clears only the used slots so the array stops referencing removed groups; capacity
			// is kept.
			Array.Clear(_array, 0, _count); 
			_count = 0; 
		} 

		public object Clone() 
		{ 
			// The new collection holds the same Group references, with capacity equal to Count and
			// the same version number.
			GroupCollection newColl = new GroupCollection(_count); 
			Array.Copy(_array, 0, newColl._array, 0, _count); 
			newColl._count = _count; 
			newColl._version = _version; 

			return newColl; 
		} 

		public bool Contains(Group value) 
		{ 
			return (IndexOf(value) >= 0); 
		} 

		bool IList.Contains(object value) 
		{ 
			return this.Contains((Group) value); 
		} 

		public void CopyTo(Group[] array) 
		{ 
			CheckTargetArray(array, 0); 
			Array.Copy(_array, array, _count); 
		} 

		public void CopyTo(Group[] array, int arrayIndex) 
		{ 
			CheckTargetArray(array, arrayIndex); 
			Array.Copy(_array, 0, array, arrayIndex, _count); 
		} 

		void ICollection.CopyTo(Array array, int arrayIndex) 
		{ 
			CheckTargetArray(array, arrayIndex); 
			// The cast to Group[] throws InvalidCastException for other array types.
			this.CopyTo((Group[]) array, arrayIndex); 
		} 

		public IEnumerator GetEnumerator() 
		{ 
			return new Enumerator(this); 
		} 

		public int IndexOf(Group value) 
		{ 
			// The search stops at Count, so looking for null does not match the empty slots beyond
			// it.
			return Array.IndexOf(_array, value, 0, _count); 
		} 

		int IList.IndexOf(object value) 
		{ 
			return this.IndexOf((Group) value); 
		} 

		public void Insert(int index, Group value) 
		{ 
			if (index < 0) 
				throw new ArgumentOutOfRangeException("index", index, 
					"Argument cannot be negative."); 

			if (index > _count) 
				throw new ArgumentOutOfRangeException("index", index, 
					"Argument cannot exceed Count."); 

			if (_count == _array.Length) 
				EnsureCapacity(_count + 1); 

			// Shifts the tail one slot right to open a gap; an index equal to Count simply
			// appends.
			if (index < _count) 
				Array.Copy(_array, index, _array, index + 1, _count - index); 

			_array[index] = value; 
			++_version; 
			++_count; 
		} 

		void IList.Insert(int index, object value) 
		{ 
			this.Insert(index, (Group) value); 
		} 

		public void Remove(Group value) 
		{ 
			// Removes only the first match; a value not present is ignored.
			int index = IndexOf(value); 

			if (index >= 0) 
				RemoveAt(index); 
		} 

		void IList.Remove(object value) 
		{ 
			this.Remove((Group) value); 
		} 

		public void RemoveAt(int index) 
		{ 
			ValidateIndex(index); 
			++_version; 

			// Example: with 5 items, RemoveAt(1) drops Count to 4, shifts the 3 items at 2..4 left
			// to 1..3, then nulls slot 4.
			if (--_count > index) 
				Array.Copy(_array, index + 1, _array, index, _count - index); 

			_array[_count] = null; 
		} 

		public void RemoveRange(int index, int count) 
		{ 
			if (index < 0) 
				throw new ArgumentOutOfRangeException("index", index, 
					"Argument cannot be negative."); 

			if (count < 0) 
				throw new ArgumentOutOfRangeException("count", count, 
					"Argument cannot be negative."); 

			if (index + count > _count) 
				throw new ArgumentException("Arguments denote invalid " + 
					"range of elements."); 

			if (count == 0) 
				return; 

			_version++; 
			// Example: with 6 items, RemoveRange(1, 2) sets Count to 4, moves items 3..5 to 1..3,
			// and clears slots 4 and 5.
			_count -= count; 

			if (index < _count) 
				Array.Copy(_array, index + count, _array, index, _count - index); 

			Array.Clear(_array, _count, count); 
		} 

		public void Reverse() 
		{ 
			if (_count <= 1) 
				return; 

			_version++; 
			Array.Reverse(_array, 0, _count); 
		} 

		public void Reverse(int index, int count) 
		{ 
			if (index < 0) 
				throw new ArgumentOutOfRangeException("index", index, 
					"Argument cannot be negative."); 

			if (count < 0) 
				throw new ArgumentOutOfRangeException("count", count, 
					"Argument cannot be negative."); 

			if (index + count > _count) 
				throw new ArgumentException("Arguments denote invalid " + 
					"range of elements."); 

			// A range of zero or one item is left as is and does not bump the version.
			if (count <= 1 || _count <= 1) 
				return; 

			_version++; 
			Array.Reverse(_array, index, count); 
		} 

		public void Sort() 
		{ 
			if (_count <= 1) 
				return; 

			_version++; 
			// Sorts only the used slots, so trailing nulls never reach the comparer.
			Array.Sort(_array, 0, _count); 
		} 

		public void Sort(IComparer comparer) 
		{ 
			if (_count <= 1) 
				return; 

			_version++; 
			Array.Sort(_array, 0, _count, comparer); 
		} 

		public void Sort(int index, int count, IComparer comparer) 
		{ 
			if (index < 0) 
				throw new ArgumentOutOfRangeException("index", index, 
					"Argument cannot be negative."); 

			if (count < 0) 
				throw new ArgumentOutOfRangeException("count", count, 
					"Argument cannot be negative."); 

			if (index + count > _count) 
				throw new ArgumentException("Arguments denote invalid " + 
					"range of elements."); 

			if (count <= 1 || _count <= 1) 
				return; 

			_version++; 
			Array.Sort(_array, index, count, comparer); 
		} 

		public Group[] ToArray() 
		{ 
			Group[] array = new Group[_count]; 
			Array.Copy(_array, array, _count); 
			return array; 
		} 

		public void TrimToSize() 
		{ 
			// With Count 0 the Capacity setter gives a 16-slot array, not an empty one.
			Capacity = _count; 
		} 

		#endregion

		#region Helpers

		private void CheckEnumIndex(int index) 
		{ 
			if (index < 0 || index >= _count) 
				throw new InvalidOperationException("Enumerator is not " 
					+ "on a collection element."); 
		} 

		private void CheckEnumVersion(int version) 
		{ 
			if (version != _version) 
				throw new InvalidOperationException("Enumerator invalidated " 
					+ "by modification to collection."); 
		} 

		private void CheckTargetArray(Array array, int arrayIndex) 
		{ 
			if (array == null) 
				throw new ArgumentNullException("array"); 

			if (array.Rank > 1) 
				throw new ArgumentException("Argument cannot be " 
										  + "multidimensional.", "array"); 

			if (arrayIndex < 0) 
				throw new ArgumentOutOfRangeException("arrayIndex", arrayIndex, 
					"Argument cannot be negative."); 

			// arrayIndex must fall inside the array even when Count is 0, so an empty target array
			// is rejected.
			if (arrayIndex >= array.Length) 
				throw new ArgumentException("Argument must be less than " + 
					"array length.", "arrayIndex"); 

			// Example: 5 items fit in a 10-element array from arrayIndex 5 but not from 6.
			if (_count > array.Length - arrayIndex) 
				throw new ArgumentException("Argument section must be large " + 
					"enough for collection.", "array"); 
		} 

		private void EnsureCapacity(int minimum) 
		{ 
			// A zero-length array, as after Clone of an empty collection, grows to 16 slots;
			// otherwise the size doubles, raised to minimum if doubling is not enough.
			int newCapacity = (_array.Length == 0 
				? _defaultCapacity : _array.Length * 2); 

			if (newCapacity < minimum) 
				newCapacity = minimum; 

			Capacity = newCapacity; 
		} 

		private void ValidateIndex(int index) 
		{ 
			if (index < 0) 
				throw new ArgumentOutOfRangeException("index", 
					index, "Argument cannot be negative."); 

			if (index >= _count) 
				throw new ArgumentOutOfRangeException("index", 
					index, "Argument must be less than Count."); 
		} 

		#endregion

		#region Enumerator Nested Type

		[Serializable()] 
		private sealed class Enumerator : IEnumerator 
		{ 
			/// <summary>
			/// Starts before the first item, so MoveNext must be called before Current.
			/// </summary>
			internal Enumerator(GroupCollection collection) 
			{ 
				_collection = collection; 
				_version = collection._version; 
				_index = -1; 
			} 

			public Group Current 
			{ 
				get 
				{ 
					// Reading Current before MoveNext, after the end, or after any change to the
					// collection throws InvalidOperationException.
					_collection.CheckEnumIndex(_index); 
					_collection.CheckEnumVersion(_version); 
					return _collection[_index]; 
				} 
			} 

			object IEnumerator.Current 
			{ 
				get 
				{ 
					return Current; 
				} 
			} 

			public bool MoveNext() 
			{ 
				_collection.CheckEnumVersion(_version); 
				// Returns false once the index reaches Count; the index keeps rising on later
				// calls, and Current then throws.
				return (++_index < _collection.Count); 
			} 

			public void Reset() 
			{ 
				_collection.CheckEnumVersion(_version); 
				_index = -1; 
			} 

			private readonly GroupCollection _collection; 
			private readonly int _version; 
			private int _index; 
		}
		#endregion

		#region Fields 
        
		private const int _defaultCapacity = 16; 
        
		private Group[] _array; 
		/// <summary>
		/// Items live in slots 0 to _count - 1; removals null out the slots they free.
		/// </summary>
		private int _count; 
		/// <summary>
		/// Bumped by each change to contents or order and compared by enumerators against the value
		/// they recorded.
		/// </summary>
		[NonSerialized()] 
		private int _version; 
		#endregion
	}
	#endregion
}
