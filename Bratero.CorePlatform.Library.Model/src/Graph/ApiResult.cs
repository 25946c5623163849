/*
 * Plain data carriers: ApiResult reports the outcome of a named operation with a message, pass and
 * transaction flags, and optionally context point subtype ids and controller statuses.
 * AutoContextPointSubTypes pairs a context point type id and subtype id with a default name.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class ApiResult
    {
        public ApiResult() { }
        /// <summary>
        /// Leaves ContextPointSubTypeIds and ControllerRequestStatus null and
        /// IsContextPointLimitEmpty false, so readers of those lists must allow for null.
        /// </summary>
        public ApiResult(string name, string message, bool passed, bool transSucceeded)
        {
            this.Name = name;
            this.Message = message;
            this.Passed = passed;
            this.TransSucceeded = transSucceeded;
        }

        /// <summary>
        /// Stores the given lists by reference, so later changes the caller makes to them show
        /// through this result.
        /// </summary>
        public ApiResult(string name, string message, bool passed, bool transSucceeded, List<int> contextPointSubTypeIds, List<ControllerStatus> controllerRequestStatus, bool isContextPointLimitEmpty)
        {
            this.Name = name;
            this.Message = message;
            this.Passed = passed;
            this.TransSucceeded = transSucceeded;
            this.ContextPointSubTypeIds = contextPointSubTypeIds;
            this.ControllerRequestStatus = controllerRequestStatus;
            this.IsContextPointLimitEmpty = isContextPointLimitEmpty;
        }
        public string Name { get; set; }
        public string Message { get; set; }
        public bool Passed { get; set; }
        public bool TransSucceeded { get; set; }
        public List<int> ContextPointSubTypeIds { get; set; }
        public List<ControllerStatus> ControllerRequestStatus { get; set; }
        public bool IsContextPointLimitEmpty { get; set; }
    }

    public class AutoContextPointSubTypes
    {
        public AutoContextPointSubTypes() { }
        /// <summary>
        /// Stores the default name as given, with no check against either id.
        /// </summary>
        public AutoContextPointSubTypes(int contextPointTypeId, int contextPointSubTypeId, string defaultcContextPointNameSubTypeName)
        {
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.DefaultcContextPointNameSubTypeName = defaultcContextPointNameSubTypeName;
        }

        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string DefaultcContextPointNameSubTypeName { get; set; }
    }
}
