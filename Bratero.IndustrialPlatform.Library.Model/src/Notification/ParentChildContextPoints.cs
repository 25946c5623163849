/*
 * Records a parent id and a child id, together with a context point name, type id and subtype id.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class ParentChildContextPoints
    {
        public ParentChildContextPoints()
        {

        }
        /// <summary>
        /// Assigns each argument to the matching property; the parameterless form leaves the ids
        /// and type ids at 0 and the name null.
        /// </summary>
        public ParentChildContextPoints(long parentId, long childId, string contextPointName, int contextPointTypeId, int contextPointSubTypeId)
        {
            this.ParentId = parentId;
            this.ContextPointName = contextPointName;
            this.ChildId = childId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
        }

        public long ParentId { get; set; }
        public long ChildId { get; set; }
        public string ContextPointName { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
    }
}
