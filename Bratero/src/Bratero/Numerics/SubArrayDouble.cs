/*
 * Adds numeric helpers over a window of doubles: summary statistics, element-wise arithmetic and
 * index searches. Most helpers loop directly over the whole array, from Offset to the cached end
 * index, instead of going through the checked indexer. Every vector operation returns a new
 * double[] of length Count and leaves the window's values unchanged.
 */
using System;
using System.Collections.Generic;

namespace Bratero.Numerics
{
	public sealed class SubArrayDouble : SubArray<double>
	{
		// smallest index into WholeArray that is invalid
		private readonly int mMaxIndexPlusOne;

		public SubArrayDouble(int length)
			: base(length)
		{
			// The base constructor has already set Offset and Count, so the end index can be
			// cached here.
			mMaxIndexPlusOne = Offset + Count;
		}

		public SubArrayDouble(double[] array)
			: base(array)
		{
			mMaxIndexPlusOne = Offset + Count;
		}

		public SubArrayDouble(double[] array, int offset, int length)
			: base(array, offset, length)
		{
			mMaxIndexPlusOne = Offset + Count;
		}

		/// <summary>
		/// Returns the larger of |max - mean| and |min - mean|. For 1, 2, 6 the mean is 3, which
		/// gives 2 and 3, so the result is 3. An empty window gives NaN.
		/// </summary>
		public double MaxDifferenceFromAverage()
		{
			if (Count == 0)
				return double.NaN;
			double min = double.MaxValue, max = double.MinValue, sum = 0;
            var wholeArray = WholeArray;
			for (int i = Offset; i < mMaxIndexPlusOne; i++)
			{
				double val = wholeArray[i];
				sum += val;
				if (val < min) min = val;
				if (val > max) max = val;
			}
			// After this line, sum holds the mean.
			sum = sum / Count;
			min = min - sum;
			if (min < 0)
				min = -min;
			max = max - sum;
			if (max < 0)
				max = -max;
			if (max > min)
				return max;
			return min;
		}

		/// <summary>
		/// Element i of the result is |element i - xi|, indexed relative to the window.
		/// </summary>
		public double[] Distances(double xi)
		{
			double[] r = new double[Count];
		    var wholeArray = WholeArray;
            for (int i = 0; i < r.Length; i++)
			{
				double dist = wholeArray[i + Offset] - xi;
				if (dist < 0)
					dist = -dist;
				r[i] = dist;
			}
			return r;
		}

		/// <summary>
		/// Sorts a copy, so the window's order is kept. For 4, 1, 3, 2 the sorted copy is 1, 2, 3,
		/// 4 and the result is (2 + 3) / 2 = 2.5. For an odd count it is the middle sorted value.
		/// An empty window gives NaN.
		/// </summary>
		public double Median()
		{
            if (Count == 0)
                return double.NaN;
            if (1 == Count)
                return WholeArray[Offset];
            var temp = new double[Count];
			Array.Copy(WholeArray,Offset,temp,0,Count);
			Array.Sort(temp);
			if (temp.Length % 2 == 0)
			{
				int centerElement = temp.Length / 2;
				return (temp[centerElement - 1] + temp[centerElement]) / 2.0;
			}
			return temp[temp.Length / 2];
		}

		public double[] Abs()
		{
			var r = new double[Count];
		    var wholeArray = WholeArray;
            for (int i = 0; i < r.Length; i++)
			{
				double val = wholeArray[i + Offset];
				if (val < 0)
					val = -val;
				r[i] = val;
			}
			return r;
		}

		/// <summary>
		/// The returned indices are positions in the whole array, so they include Offset; with
		/// Offset 10, a match at the first window element gives 10.
		/// </summary>
		public List<int> IndicesGtX(double value)
		{
			// Count / 2 only sets the starting capacity; the list grows as needed.
			var indices = new List<int>(Count / 2);
		    var wholeArray = WholeArray;
            for (int i = Offset; i < mMaxIndexPlusOne; i++)
			{
				if (wholeArray[i] > value)
					indices.Add(i);
			}
			return indices;
		}

		/// <summary>
		/// Stops at the first element less than or equal to value; an empty window gives false.
		/// </summary>
		public bool AnyLte(double value)
		{
		    var wholeArray = WholeArray;
            for (int i = Offset; i < mMaxIndexPlusOne; i++)
			{
				if (wholeArray[i] <= value)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the differences between neighbours: for 1, 4, 9 it gives 3, 5. With fewer than
		/// two elements it returns null rather than an empty array.
		/// </summary>
		public double[] Spacing()
		{
			if (Count < 2)
				return null;
			double[] r = new double[Count - 1];
			int wholeArrayOffset = Offset + 1;
		    var wholeArray = WholeArray;
            double priorValue = wholeArray[Offset];
			for (int i = 0; i < r.Length; i++)
			{
				double nextValue = wholeArray[i + wholeArrayOffset];
				r[i] = nextValue - priorValue;
				priorValue = nextValue;
			}
			return r;
		}

		/// <summary>
		/// Multiplies the first v1.Count elements pairwise; v2 may be longer, and its extra
		/// elements are ignored.
		/// </summary>
		public static double[] operator *(SubArrayDouble v1, SubArrayDouble v2)
		{
			if (v2.Count < v1.Count)
				throw new ArgumentException("v2 must be at least as long as v1.");
			var result = new double[v1.Count];
			for (int i = 0; i < v1.Count; i++)
				result[i] = v1[i] * v2[i];
			return result;
		}

		public static double[] operator *(SubArrayDouble v1, double c)
		{
			var result = new double[v1.Count];
			int v1Offset = v1.Offset;
		    var wholeArray = v1.WholeArray;
			for (int i = 0; i < result.Length; i++)
				result[i] = wholeArray[i + v1Offset] * c;
			return result;
		}

		/// <summary>
		/// Scalar multiplication commutes, so this reuses v1 * c.
		/// </summary>
		public static double[] operator *(double c, SubArrayDouble v1)
		{
			return v1 * c;
		}

		/// <summary>
		/// Follows the same length rule as the product: the result has v1.Count elements, and v2
		/// must have at least that many.
		/// </summary>
		public static double[] operator +(SubArrayDouble v1, SubArrayDouble v2)
		{
			if (v2.Count < v1.Count)
				throw new ArgumentException("v2 must be at least as long as v1.");
			var result = new double[v1.Count];
			int v1Offset = v1.Offset;
		    var v1WholeArray = v1.WholeArray;
            int v2Offset = v2.Offset;
		    var v2WholeArray = v2.WholeArray;
            for (int i = 0; i < result.Length; i++)
				result[i] = v1WholeArray[i + v1Offset] + v2WholeArray[i + v2Offset];
			return result;
		}

		public static double[] operator +(SubArrayDouble v1, double c)
		{
			var result = new double[v1.Count];
			int v1Offset = v1.Offset;
		    var v1WholeArray = v1.WholeArray;
            for (int i = 0; i < result.Length; i++)
				result[i] = v1WholeArray[i + v1Offset] + c;
			return result;
		}

		public static double[] operator +(double c, SubArrayDouble v1)
		{
			return v1 + c;
		}

		/// <summary>
		/// Subtracts v2 from v1 element by element, giving v1.Count results.
		/// </summary>
		public static double[] operator -(SubArrayDouble v1, SubArrayDouble v2)
		{
			if (v2.Count < v1.Count)
				throw new ArgumentException("v2 must be at least as long as v1.");
			var result = new double[v1.Count];
			int v1Offset = v1.Offset;
		    var v1WholeArray = v1.WholeArray;
            int v2Offset = v2.Offset;
		    var v2WholeArray = v2.WholeArray;
            for (int i = 0; i < result.Length; i++)
				result[i] = v1WholeArray[i + v1Offset] - v2WholeArray[i + v2Offset];
			return result;
		}

		/// <summary>
		/// Subtracts c from every element.
		/// </summary>
		public static double[] operator -(SubArrayDouble v1, double c)
		{
			var result = new double[v1.Count];
			int v1Offset = v1.Offset;
		    var v1WholeArray = v1.WholeArray;
			for (int i = 0; i < result.Length; i++)
				result[i] = v1WholeArray[i + v1Offset] - c;
			return result;
		}
	}
}
