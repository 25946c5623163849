namespace Bratero.CorePlatform.Library.Base
{
	/// <summary>
	/// Base record for documents stored with a JSON "id" key (Id, PartitionBy, DocumentType and
	/// Version), the same record as 022's CybeDor DocumentDbBase, under the CorePlatform namespace.
	/// </summary>
	public abstract class DocumentDbBase : Bratero.CybeDor.Azure.Core.Library.Base.DocumentDbBase
	{
	}
}
