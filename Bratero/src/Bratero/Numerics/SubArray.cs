/*
 * Presents a window of Count elements, starting at Offset inside a larger array, as a fixed-size
 * IList without copying. Writes through the indexer or UnsafeSet go straight to the underlying
 * array, so every view over the same array sees them. Members that would change the size throw
 * NotSupportedException. The conversion from T[] wraps the array itself, while the explicit
 * conversion to T[] copies the window out.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Bratero.Numerics
{
	public class SubArray<T> : IList<T>, IReadOnlyList<T>, IEquatable<SubArray<T>>
	{
		/// <summary>
		/// The array constructors keep the caller's array itself, shared and not copied.
		/// </summary>
		private readonly T[] mArray;
		private readonly int mOffset;
		private readonly int mLength;

		protected T[] WholeArray
		{
			get { return mArray; }
		}

		protected int Offset
		{
			get { return mOffset; }
		}

		/// <summary>
		/// Offset stays 0, so the window covers the whole new array.
		/// </summary>
		public SubArray(int length)
		{
			if (length < 0)
				throw new ArgumentException("Length cannot be negative.", "length");
			mArray = new T[length];
			mLength = length;
		}

		public SubArray(T[] array)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			mArray = array;
			mLength = array.Length;
		}

		/// <summary>
		/// Offset may equal array.Length only when length is 0, which gives an empty window at the
		/// end.
		/// </summary>
		public SubArray(T[] array, int offset, int length)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			if (offset < 0)
				throw new ArgumentException("Offset cannot be negative.", "offset");
			if (offset > array.Length)
				throw new ArgumentException("Offset must be within bounds of array.", "offset");
			if (length < 0)
				throw new ArgumentException("Length cannot be negative.", "length");
			if ((offset + length) > array.Length)
				throw new ArgumentException("Offset + length must be within bounds of array.", "length");
			mArray = array;
			mOffset = offset;
			mLength = length;
		}

		// Bypasses bounds check. USE WITH EXTREME CAUTION
		public T UnsafeGet(int index)
		{
			return mArray[mOffset + index];
		}

		// Bypasses bounds check. USE WITH EXTREME CAUTION
		public void UnsafeSet(int index, T value)
		{
			mArray[mOffset + index] = value;
		}

		public T this[int index]
		{
			get
			{
				// The check is against mLength rather than the array, so an index inside the array
				// but outside the window is rejected.
				if (index < 0 || index >= mLength)
					throw new IndexOutOfRangeException("index");
				return mArray[mOffset + index];
			}
			set
			{
				if (index < 0 || index >= mLength)
					throw new IndexOutOfRangeException("index");
				mArray[mOffset + index] = value;
			}
		}

	    public int Count
		{
			get { return mLength; }
		}

		bool ICollection<T>.IsReadOnly
		{
			get { return false; }
		}

		void ICollection<T>.Add(T item)
		{
			throw new NotSupportedException();
		}

		void ICollection<T>.Clear()
		{
			throw new NotSupportedException();
		}

		public bool Contains(T item)
		{
			// Searches only the window, so a match outside it does not count.
			return Array.IndexOf(mArray, item, mOffset, mLength) >= 0;
		}

		/// <summary>
		/// Copies exactly Count elements into array, starting at arrayIndex.
		/// </summary>
		public void CopyTo(T[] array, int arrayIndex)
		{
			Array.Copy(mArray, mOffset, array, arrayIndex, mLength);
		}

		/// <summary>
		/// Walks absolute positions in the whole array, from Offset up to Offset + Count - 1.
		/// </summary>
		private sealed class SubArrayEnumerator : IEnumerator<T>
        {
			private SubArray<T> mSubArray;
			private int mIndex;
            private int mEndIndexPlusOne;

			internal SubArrayEnumerator(SubArray<T> subArray)
			{
				mSubArray = subArray;
			    // Starts one position before the first element, so the first MoveNext lands on
			    // Offset.
			    mIndex = subArray.mOffset-1;
			    mEndIndexPlusOne = mSubArray.mOffset + mSubArray.mLength;
			}

			public T Current
			{
				get
				{
					if (mIndex < mSubArray.mOffset)
						throw new InvalidOperationException("Enumeration not started.");
					if (mIndex >= mEndIndexPlusOne)
						throw new InvalidOperationException("Enumeration has ended.");
					return mSubArray.mArray[mIndex];
				}
			}

			object IEnumerator.Current
			{
				get { return Current; }
			}

			public void Dispose()
			{
                // empty
			}

			public bool MoveNext()
			{
				// Once the index is past the end, further calls keep returning false without
				// moving it.
				if (mIndex < mEndIndexPlusOne)
				{
					mIndex = mIndex + 1;
					return mIndex < mEndIndexPlusOne;
				}
				return false;
			}

			public void Reset()
			{
				mIndex = mSubArray.mOffset-1;
			}
		}

        public IEnumerator<T> GetEnumerator()
		{
			return new SubArrayEnumerator(this);
		}

		public int IndexOf(T item)
		{
			// Array.IndexOf returns an absolute position, so Offset is subtracted; with Offset 3,
			// a hit at 5 returns 2.
			int rIndex = Array.IndexOf(mArray, item, mOffset, mLength);
			if (rIndex >= 0)
				return rIndex - mOffset;
			return -1;
		}

		void IList<T>.Insert(int index, T item)
		{
			throw new NotSupportedException();
		}

		bool ICollection<T>.Remove(T item)
		{
			throw new NotSupportedException();
		}

		void IList<T>.RemoveAt(int index)
		{
			throw new NotSupportedException();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return new SubArrayEnumerator(this);
		}

        /// <summary>
        /// Compares the identity of the window, not its contents, so two views over different
        /// arrays holding equal values are not equal.
        /// </summary>
        public bool Equals(SubArray<T> other)
        {
            return other != null &&
                   this.mArray == other.mArray &&
            this.mOffset == other.mOffset &&
            this.mLength == other.mLength;
        }

        /// <summary>
        /// Copies the window into a new array of length Count.
        /// </summary>
        public static explicit operator T[] (SubArray<T> array)
		{
			var newArray = new T[array.mLength];
			Array.Copy(array.mArray,array.mOffset,newArray,0,array.mLength);
			return newArray;
		}

		/// <summary>
		/// Wraps the array without copying, so writes through the view change the original array.
		/// </summary>
		public static implicit operator SubArray<T>(T[] array)
		{
			return new SubArray<T>(array);
		}
	}
}
