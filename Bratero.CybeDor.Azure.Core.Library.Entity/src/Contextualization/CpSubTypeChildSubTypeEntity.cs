/*
 * Pairs a parent type and subtype with a child type and subtype, plus an AutoCreate flag. Each
 * type is held as ContextPointTypeId and each subtype as an int. Both type ids go through the same
 * unchecked int cast in the constructor.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Contextualization;
using Newtonsoft.Json;
using System;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    public class CpSubTypeChildSubTypeEntity
    {
        public ContextPointTypeId ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public ContextPointTypeId ChildTypeId { get; set; }
        public int ChildSubTypeId { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// AutoCreate is serialized to JSON, unlike ModifiedOn. It is false on an instance from the
        /// parameterless constructor until it is set.
        /// </summary>
        public bool AutoCreate { get; set; }

        public CpSubTypeChildSubTypeEntity()
        {
        }

        public CpSubTypeChildSubTypeEntity(int contextPointTypeId, int contextPointSubTypeId, int childTypeId,
            int childSubTypeId, DateTime modifiedOn, bool autoCreate)
        {
            this.ContextPointTypeId = (ContextPointTypeId) contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.ChildTypeId = (ContextPointTypeId) childTypeId;
            this.ChildSubTypeId = childSubTypeId;
            this.ModifiedOn = modifiedOn;
            this.AutoCreate = autoCreate;
        }
    }
}
