/*
 * Keeps Group items in a growable array whose first _count slots are live, and exposes them
 * through typed members and through the non-generic IList and ICollection interfaces, which cast
 * object arguments to Group and forward them. Every change to contents or order increments
 * _version. The nested Enumerator records that number when it is created and throws once the
 * number no longer matches. Growth goes through EnsureCapacity, which picks a new size and hands
 * it to the Capacity setter, the one place where the array is reallocated. Slots emptied by
 * removals and clears are set back to null.
 */
using System;
using System.Collections;

namespace DataDynamics.Reports.Imports.ActiveReports.CustomControls
{
    [Serializable]
    internal sealed class GroupCollection : IList, ICloneable
    {
        /// <summary>
        /// Starting size for the parameterless constructor and the size EnsureCapacity picks when
        /// the array is empty; the Capacity setter also falls back to it when asked for 0.
        /// </summary>
        private const int _defaultCapacity = 16;

        /// <summary>
        /// Backing storage; only indexes below _count hold items, and the removal methods null
        /// every slot from _count upward.
        /// </summary>
        private Group[] _array;
        private int _count;
        /// <summary>
        /// Change counter compared by Enumerator; it is not serialized, so a deserialized
        /// collection restarts at 0.
        /// </summary>
        [NonSerialized]
        private int _version;

        private enum Tag
        {
            Default = 0
        }

        private GroupCollection(Tag tag)
        {
        }

        public GroupCollection()
        {
            _array = new Group[_defaultCapacity];
        }


        /// <summary>
        /// A negative capacity throws; 0 gives an empty array, which EnsureCapacity replaces with
        /// 16 slots on the first Add.
        /// </summary>
        public GroupCollection(int capacity)
        {
            if (capacity < 0)
                throw new ArgumentOutOfRangeException("capacity", capacity, "Argument cannot be negative.");
            _array = new Group[capacity];
        }


        /// <summary>
        /// The array is sized to the source's Count exactly, so the copy starts with no spare room.
        /// </summary>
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

        public int Capacity
        {
            get
            {
                return _array.Length;
            }
            // An equal value does nothing and a value below Count throws. 0, which is only
            // reachable when the collection is empty, allocates a fresh default-sized array
            // instead of a zero-length one. Any other value copies the live items into a new array
            // of exactly that size. Capacity changes never touch _version.
            set
            {
                if (value == _array.Length) return;
                if (value < _count)
                    throw new ArgumentOutOfRangeException("Capacity", value, "Value cannot be less than Count.");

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
            // Replacing an item bumps _version, so assigning through the indexer inside a foreach
            // invalidates the enumerator.
            set
            {
                ValidateIndex(index);
                _version++;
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
                this[index] = (Group)value;
            }
        }

        public object SyncRoot
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Returns the index the item landed at: with 3 items it stores at slot 3, returns 3 and
        /// leaves Count at 4. A full 16-slot array is first doubled to 32.
        /// </summary>
        public int Add(Group value)
        {
            if (_count == _array.Length)
                EnsureCapacity(_count + 1);
            _version++;
            _array[_count] = value;
            return _count++;
        }

        int IList.Add(object value)
        {
            return Add((Group)value);
        }

        public void AddRange(GroupCollection collection)
        {
            if (collection == null)
                throw new ArgumentNullException("collection");
            if (collection.Count == 0)
                return;
            // Grows to at least the combined count before one bulk copy. Example: 10 items in 16
            // slots plus 40 more would double to 32, which is too small, so capacity becomes
            // exactly 50. An empty source has already returned without changing _version.
            if (_count + collection.Count > _array.Length)
                EnsureCapacity(_count + collection.Count);

            _version++;
            Array.Copy(collection._array, 0, _array, _count, collection.Count);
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

            _version++;
            Array.Copy(array, 0, _array, _count, array.Length);
            _count += array.Length;
        }

        /// <summary>
        /// Uses the default comparison over the live range, so the result only means something
        /// after Sort(); a missing item yields a negative number whose bitwise complement is the
        /// insertion index.
        /// </summary>
        public int BinarySearch(Group value)
        {
            return Array.BinarySearch(_array, 0, _count, value);
        }

        public void Clear()
        {
            // An empty collection returns without bumping _version, so open enumerators stay
            // valid; otherwise the used slots are nulled and capacity is kept.
            if (_count == 0) return;
            _version++;
            Array.Clear(_array, 0, _count);
            _count = 0;
        }

        /// <summary>
        /// Allocates exactly Count slots, copies the item references and carries over _version; a
        /// clone of an empty collection has capacity 0 until its first Add.
        /// </summary>
        public object Clone()
        {
            GroupCollection _newColl = new GroupCollection(_count);
            Array.Copy(_array, 0, _newColl._array, 0, _count);
            _newColl._count = _count;
            _newColl._version = _version;
            return _newColl;
        }

        public bool Contains(Group value)
        {
            return (IndexOf(value) >= 0);
        }

        bool IList.Contains(object value)
        {
            return Contains((Group)value);
        }

        /// <summary>
        /// CheckTargetArray rejects an index equal to the array length, so copying even an empty
        /// collection into a zero-length array throws.
        /// </summary>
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
            CopyTo((Group[])array, arrayIndex);
        }

        public IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }

        /// <summary>
        /// Searches only the live range; Array.IndexOf compares by Equals and returns -1 when the
        /// item is absent.
        /// </summary>
        public int IndexOf(Group value)
        {
            return Array.IndexOf(_array, value, 0, _count);
        }

        int IList.IndexOf(object value)
        {
            return IndexOf((Group)value);
        }

        /// <summary>
        /// index may equal Count, which appends; otherwise the items from index onward shift one
        /// slot right to make room.
        /// </summary>
        public void Insert(int index, Group value)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
            if (index > _count)
                throw new ArgumentOutOfRangeException("index", index, "Argument cannot exceed Count.");
            if (_count == _array.Length)
                EnsureCapacity(_count + 1);
            _version++;
            if (index < _count)
            {
                Array.Copy(_array, index, _array, index + 1, _count - index);
            }
            _array[index] = value;
            _count++;
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (Group)value);
        }

        /// <summary>
        /// Removes only the first match found by IndexOf, and does nothing when the item is absent.
        /// </summary>
        public void Remove(Group value)
        {
            int i = IndexOf(value);
            if (i >= 0)
                RemoveAt(i);
        }

        void IList.Remove(object value)
        {
            Remove((Group)value);
        }

        public void RemoveAt(int index)
        {
            ValidateIndex(index);
            _version++;
            // Count is decremented first, so the shift moves only the items after index. Example:
            // Count 5 and RemoveAt(1) set Count to 4, copy slots 2-4 down to 1-3 and null slot 4;
            // removing the last item skips the copy.
            if (--_count > index)
            {
                Array.Copy(_array, index + 1, _array, index, _count - index);
            }
            _array[_count] = null;
        }

        public void RemoveRange(int index, int count)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
            if (count < 0)
                throw new ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");
            if (index + count > _count)
                throw new ArgumentException("Arguments denote invalid range of elements.");
            if (count == 0)
                return;

            // Example: Count 10 and RemoveRange(2, 3) set Count to 7, move slots 5-9 down to 2-6,
            // then clear the 3 vacated slots 7-9. A zero count has already returned without
            // changing _version.
            _version++;
            _count -= count;
            if (index < _count)
            {
                Array.Copy(_array, index + count, _array, index, _count - index);
            }
            Array.Clear(_array, _count, count);
        }

        public void Reverse()
        {
            if (_count <= 1) return;
            _version++;
            Array.Reverse(_array, 0, _count);
        }

        public void Reverse(int index, int count)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
            if (count < 0)
                throw new ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");
            if (index + count > _count)
                throw new ArgumentException("Arguments denote invalid range of elements.");
            // Ranges of zero or one item are left alone without a version change, as in Reverse().
            if (count <= 1 || _count <= 1) return;
            _version++;
            Array.Reverse(_array, index, count);
        }

        /// <summary>
        /// Array.Sort without a comparer needs the items to implement IComparable and throws
        /// InvalidOperationException otherwise; zero or one item returns before that point.
        /// </summary>
        public void Sort()
        {
            if (_count <= 1) return;
            _version++;
            Array.Sort(_array, 0, _count);
        }

        public void Sort(IComparer comparer)
        {
            if (_count <= 1) return;
            _version++;
            Array.Sort(_array, 0, _count, comparer);
        }

        /// <summary>
        /// Uses the same range checks as RemoveRange; a null comparer makes Array.Sort use the
        /// default ordering.
        /// </summary>
        public void Sort(int index, int count, IComparer comparer)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
            if (count < 0)
                throw new ArgumentOutOfRangeException("count", count, "Argument cannot be negative.");
            if (index + count > _count)
                throw new ArgumentException("Arguments denote invalid range of elements.");
            if (count <= 1 || _count <= 1) return;
            _version++;
            Array.Sort(_array, index, count, comparer);
        }

        /// <summary>
        /// The result is sized to Count, so the backing array's spare slots are not included.
        /// </summary>
        public Group[] ToArray()
        {
            Group[] _newArray = new Group[_count];
            Array.Copy(_array, _newArray, _count);
            return _newArray;
        }

        /// <summary>
        /// On an empty collection the Capacity setter substitutes the 16-slot default, so capacity
        /// does not drop to 0.
        /// </summary>
        public void TrimToSize()
        {
            Capacity = _count;
        }

        /// <summary>
        /// Walks the collection by index starting at -1. It holds the _version seen at creation and
        /// re-checks it on every call, so any change to the collection makes MoveNext, Current and
        /// Reset throw InvalidOperationException.
        /// </summary>
        [Serializable]
        private sealed class Enumerator : IEnumerator
        {
            private readonly GroupCollection _collection;
            private readonly int _version;
            private int _index;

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
                    // Position is checked before version, so reading Current before MoveNext or
                    // after the end reports "not on a collection element" even if the collection
                    // has also changed.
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
                // Past the end _index stays at Count or beyond, so a later Current throws instead
                // of returning a stale item.
                return (++_index < _collection.Count);
            }

            public void Reset()
            {
                _collection.CheckEnumVersion(_version);
                _index = -1;
            }
        }

        private void CheckEnumIndex(int index)
        {
            if (index < 0 || index >= _count)
                throw new InvalidOperationException("Enumerator is not on a collection element.");
        }

        private void CheckEnumVersion(int version)
        {
            if (version != _version)
                throw new InvalidOperationException("Enumerator invalidated by modification to collection.");
        }

        /// <summary>
        /// Rules: non-null, one-dimensional, index from 0 to Length-1, and all Count items must fit
        /// from that index. Example: a 10-slot array at index 7 accepts at most 3 items.
        /// </summary>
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
                throw new ArgumentException("Argument section must be large enough for collection.", "array");
        }

        /// <summary>
        /// Doubles the current length, or takes 16 when the length is 0, and raises that to minimum
        /// if it is still short; the Capacity setter does the copy.
        /// </summary>
        private void EnsureCapacity(int minimum)
        {
            int _newCapacity = (_array.Length == 0 ? _defaultCapacity : _array.Length * 2);
            if (_newCapacity < minimum) _newCapacity = minimum;
            Capacity = _newCapacity;
        }

        /// <summary>
        /// Both indexer accessors and RemoveAt rely on this check, so indexes at or beyond Count
        /// throw even where the backing array has a slot.
        /// </summary>
        private void ValidateIndex(int index)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("index", index, "Argument cannot be negative.");
            if (index >= _count)
                throw new ArgumentOutOfRangeException("index", index, "Argument must be less than Count.");
        }
    }
}
