/*
 * Relates a parent context-point type and subtype to a child type and subtype, with a modification
 * time and an AutoCreate flag.
 */
using System;
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    public class CpSubTypeChildSubTypeEntity
    {
        public ContextPointType ContextPointType { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public ContextPointType ChildTypeId { get; set; }
        public int ChildSubTypeId { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool AutoCreate { get; set; }

        public CpSubTypeChildSubTypeEntity()
        {

        }

        public CpSubTypeChildSubTypeEntity(int contextPointTypeId, int contextPointSubTypeId, int childTypeId,
            int childSubTypeId, DateTime modifiedOn, bool autoCreate)
        {
            // Only the two type ids are cast to ContextPointType, and both subtype ids stay plain
            // integers; for example, arguments (1, 5, 2, 7) give types (ContextPointType)1 and
            // (ContextPointType)2 with subtypes 5 and 7.
            ContextPointType = (ContextPointType)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ChildTypeId = (ContextPointType)childTypeId;
            ChildSubTypeId = childSubTypeId;
            ModifiedOn = modifiedOn;
            AutoCreate = autoCreate;
        }
    }
}
