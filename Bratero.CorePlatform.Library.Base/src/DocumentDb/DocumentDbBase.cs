using System;
using System.Globalization;

namespace Bratero.CorePlatform.Library.Base.DocumentDb
{
	/// <summary>
	/// Represents a base document DB (generic key-value store) entity. Entities are considered point-in-time capture, immutable (key cannot be updated) and always append
	/// (Insert).
	/// </summary>
	public class DocumentDbBase
	{
		/// <summary>
		/// Placeholders are {0} data source, {1} ID and {2} the ID constant; a custom format can
		/// use any of them.
		/// </summary>
		private const string mDefaultIdFormat = "{0}-{1}";
		/// <summary>
		/// {2} is the ID modulo 1000, so IDs 5 and 1005 share partition "5".
		/// </summary>
		private const string mDefaultPartitionFormat = "{2}";
		
		/// <summary>
		/// Magic number to determine the number of partitions for the same data source type/point
		/// </summary>
		protected const int IdModuloDivisor = 1000;
		private string mIdConstant { get; set; }
		private string mIdFormat { get; set; }

		/// <summary>
		/// Base <see cref="DocumentDb.ContextPoint"/> constructor that allows for token substitution specific to the entities subclassing <see cref="DocumentDbBase"/>
		/// </summary>
		/// <param name="IdConstant"></param>
		/// <param name="IdFormat"></param>
		public DocumentDbBase(string IdConstant = null, string IdFormat = null)
		{
			mIdConstant = IdConstant;
			mIdFormat = IdFormat;
		}

		/// <summary>
		/// Returns a guaranteed string unique document ID (within <see cref="IdModuloDivisor"/>) constructed from the passed in
		/// <see cref="ContextPoint"/>struct
		/// </summary>
		/// <param name="contextPoint"></param>
		/// <returns></returns>
		public string GetDocumentId(ContextPoint contextPoint)
		{
			// When no ID format is given, the constant is ignored; for example, Nxc with ID 42
			// gives "Nxc-42".
			return string.Format(CultureInfo.InvariantCulture, mIdFormat ?? mDefaultIdFormat, contextPoint.DataSource.ToString(), contextPoint.Id, mIdConstant);
		}

		/// <summary>
		/// Returns the string partition (aka Collection ID) constructed from the passed in <see cref="ContextPoint"/> struct
		/// </summary>
		/// <param name="contextPoint"></param>
		/// <returns></returns>
		public string GetPartition(ContextPoint contextPoint)
		{
			// Math.Abs keeps the partition non-negative for negative IDs. For long.MinValue it
			// throws an OverflowException.
			return string.Format(CultureInfo.InvariantCulture, mDefaultPartitionFormat, contextPoint.DataSource, contextPoint.Id, Math.Abs(contextPoint.Id)%IdModuloDivisor);
		}
	}
}
