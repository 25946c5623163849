/*
 * Holds two plain data shapes. SPListData holds one document list item's fields, all nullable
 * strings except two bool flags. MetaData holds an item's uri, etags, type and media links. Dates
 * and ids stay as strings, so callers must parse them, and unset bools read as false. No
 * serializer attributes are declared, so incoming keys must match these names.
 */
namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments
{
    public class SPListData
    {
        public string? Id { get; set; }

        public string? ContentTypeID { get; set; }

        public string? ContentType { get; set; }

        public string? Created { get; set; }

        public string? CreatedById { get; set; }

        public string? CopySource { get; set; }

        public string? ApprovalStatus { get; set; }

        public string? Path { get; set; }

        public string? Name { get; set; }

        public string? SystemAssuranceTypeValue { get; set; }

        public bool PublishToCustomer { get; set; }

        public bool IsCurrentVersion { get; set; }

        public string? AccountNumber { get; set; }

        public string? ModifiedById { get; set; }

        public string? KeyAccount { get; set; }

        public string? Modified { get; set; }
    }

    public class MetaData
    {
        public string? uri { get; set; }
        public string? etag { get; set; }
        public string? type { get; set; }
        public string? edit_media { get; set; }
        public string? media_src { get; set; }
        public string? content_type { get; set; }
        public string? media_etag { get; set; }
    }
}
