/*
 * Base for reference documents. Its constructor sets DocumentType and Version from derived
 * overrides, and it builds document ids and partition keys from a ContextId by filling composite
 * format strings. Subclasses can override the prefix or the formats, and string.Format ignores any
 * arguments a format does not use.
 */
using System;
using System.Globalization;
using Bratero.CorePlatform.Library.Base;
using Bratero.CorePlatform.Library.Base.Identity;

namespace Bratero.CorePlatform.Library.Model.Reference;

public abstract class ReferenceBase: DocumentDbBase
{
    //context.Universe.ToString()- using to get the enum textual value , if we use word map id+1 value will return
    private const string DefaultIdFormat = "{0}-{2}";
    /// <summary>
    /// The default partition is the absolute id modulo IdModuloDivisor, so Id 123456 and Id -123456
    /// both map to "456".
    /// </summary>
    private const string DefaultPartitionFormat = "{2}";
    
    protected const string DefaultIdPrefix = "Reference";
    protected const int IdModuloDivisor = 1000;
    
    protected abstract string DefaultDocumentType { get; }
    protected abstract string DefaultVersion { get; }
    
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public ContextId ContextId { get; set; }
    public long ModifiedBy { get; set; }
    public DateTime ModifiedOn { get; set; }
    
    protected virtual string IdFormat => DefaultIdFormat;
    protected virtual string IdPrefix => DefaultIdPrefix;
    protected virtual string PartitionFormat => DefaultPartitionFormat;
    
    /// <summary>
    /// Abstract members are read from the base constructor, so overrides run before the subclass
    /// constructor body.
    /// </summary>
    protected ReferenceBase()
    {
        DocumentType = DefaultDocumentType;
        Version = new Version(DefaultVersion);
    }
    
    public virtual string GetPartition(ContextId context)
    {
        return string.Format(CultureInfo.InvariantCulture, PartitionFormat, context.Universe,
            context.Id, Math.Abs(context.Id) % IdModuloDivisor);
    }

    public virtual string GetDocumentId(ContextId context)
    {
        return string.Format(CultureInfo.InvariantCulture, IdFormat, IdPrefix, context.Universe.ToString(), context.Id);
    }

    /// <summary>
    /// segment is passed as argument {3}, which the default format ignores. It only changes the id
    /// when a subclass overrides IdFormat.
    /// </summary>
    public virtual string GetDocumentId<T>(ContextId context, T segment)
    {
        return string.Format(CultureInfo.InvariantCulture, IdFormat, IdPrefix, context.Universe.ToString(), context.Id, segment.ToString());
    }    
}
