namespace Bratero.CybeDor.Azure.Core.Library.Model.Contextualization
{    
    /// <summary>Defines the information gathered during contextualization import.</summary>
    public class ContextPointImportResult
    {
        /// <summary>Gets or sets the row id value.</summary>
        public int RowId { get; set; }

        /// <summary>Gets or sets the AlreadyExists flag value.</summary>
        public bool AlreadyExists { get; set; }

        /// <summary>Gets or sets the IsSuccessfullyImported flag value.</summary>
        public bool IsSuccessfullyImported { get; set; }

        /// <summary>Gets or sets the message value.</summary>
        public string Message { get; set; }
    }
}
