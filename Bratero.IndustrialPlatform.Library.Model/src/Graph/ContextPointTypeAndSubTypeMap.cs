namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Use this model to return Type and SubType.  The lowest level (most granular) types are CP Sub-Types.
    /// </summary>
    public class ContextPointTypeAndSubTypeMap
    {
        /// <summary>
        /// The type id associated with a context point type
        /// </summary>
        public int ContextPointTypeId { get; set; }

        /// <summary>
        /// The type name associated with a context point type
        /// </summary>
        public string ContextPointTypeName { get; set; }

        /// <summary>
        /// Whether this type (parent) is active
        /// </summary>
        public bool TypeIsActive { get; set; }

        /// <summary>
        /// The sub-type id associated with a context point sub-type, which describes a category within a type
        /// </summary>
        public int ContextPointSubTypeId { get; set; }

        /// <summary>
        /// The sub-type name associated with a context point sub-type, which describes a category within a type, eg. Asset A, Asset B, Asset C under the type Asset
        /// </summary>
        public string ContextPointSubTypeName { get; set; }

        /// <summary>
        /// Whether this is the primary (default) type, can only be one primary record and there are exceptions - don't try to enforce this by a datum check.
        /// </summary>
        public bool SubTypeIsActive { get; set; }

        /// <summary>
        /// List of data integration executions which will be assigned to Sub-Types
        /// </summary>
        public int? DataIntgExecId { get; set; }

        /// <summary>
        /// Basic constructor for this model, None of these properties may be null, default to correct values in the calling methods.
        /// </summary>
        public ContextPointTypeAndSubTypeMap()
        { }

        /// <summary>
        /// Basic constructor for this model, supplying the simple properties.
        /// </summary>
        /// <param name="contextPointTypeId"></param>
        /// <param name="contextPointTypeName"></param>
        /// <param name="typeIsActive"></param>
        /// <param name="contextPointSubTypeId"></param>
        /// <param name="contextPointSubTypeName"></param>
        /// <param name="subTypeIsActive"></param>
        public ContextPointTypeAndSubTypeMap(int contextPointTypeId, string contextPointTypeName, bool typeIsActive, int contextPointSubTypeId,
                 string contextPointSubTypeName, bool subTypeIsActive)
        {
            // DataIntgExecId is not set by this constructor, so it stays null.
            ContextPointTypeId = contextPointTypeId;
            ContextPointTypeName = contextPointTypeName;
            TypeIsActive = typeIsActive;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
            SubTypeIsActive = subTypeIsActive;
        }
    }
}
