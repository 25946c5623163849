/*
 * Task details returned together with the task's context point type and subtype.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.TaskService
{
    public class TaskDetailsResponse
    {
        public long TaskId { get; set; }
        public long ContextPointTypeId { get; set; }
        public long ContextPointSubTypeId {get; set; }
        public string TaskName { get; set; }
        public Int64 TaskTypeId { get; set; }
        public Int64? ContextPointId { get; set; }
        public string ContextPointTypeName { get; set; }
        public string ContextPointSubTypeName { get; set; }

        public TaskDetailsResponse() { }
        /// <summary>
        /// Short form: sets the id, name, type id and subtype id only, so TaskTypeId stays 0 and
        /// ContextPointId and both names stay null.
        /// </summary>
        public TaskDetailsResponse(long taskId,string taskName,long contextPointTypeId,long contextPointSubTypeId) {
            TaskId = taskId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId=contextPointSubTypeId;
            TaskName=taskName;
        }
        /// <summary>
        /// Full form: the name comes second, before the task type id. contextPointId is a
        /// non-nullable long, so a task built this way never has a null ContextPointId.
        /// </summary>
        public TaskDetailsResponse(long taskId, string taskName, long taskTypeId, long contextPointId,long contextPointTypeId, long contextPointSubTypeId, string contextPointTypeName, string contextPointSubTypeName)
        {
            TaskId = taskId;
            TaskTypeId = taskTypeId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            TaskName = taskName;
            ContextPointTypeName = contextPointTypeName;
            ContextPointSubTypeName = contextPointSubTypeName;
            ContextPointId = contextPointId;
        }
    }
}
