namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A control loop as the configurator pages list it: the library's control loop type with its
    /// place in the configuration, whether it can be edited and the state of its last request.
    /// </summary>
    public class ControlLoopType : Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControlLoopType
    {
        public ControlLoopType()
        {
        }

        public ControlLoopType(Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControlLoopType controlLoopType)
        {
            ControlLoopTypeId = controlLoopType.ControlLoopTypeId;
            ControlLoopTypeName = controlLoopType.ControlLoopTypeName;
            ControlMethodId = controlLoopType.ControlMethodId;
            ControlMethodName = controlLoopType.ControlMethodName;
            ControlLoopStatus = controlLoopType.ControlLoopStatus;
            ErrorMessage = controlLoopType.ErrorMessage;
            TrainInfo = controlLoopType.TrainInfo;
            ProductDetail = controlLoopType.ProductDetail;
            if (controlLoopType is ControlLoopType appControlLoopType)
            {
                ControlLoopSequence = appControlLoopType.ControlLoopSequence;
                IsControlLoopEnable = appControlLoopType.IsControlLoopEnable;
                RequestStatusId = appControlLoopType.RequestStatusId;
                RequestStatusName = appControlLoopType.RequestStatusName;
            }
        }

        /// <summary>
        /// Index of the loop's setting in the controller configuration.
        /// </summary>
        public int ControlLoopSequence { get; set; }

        public bool IsControlLoopEnable { get; set; }

        /// <summary>
        /// Name of the RequestStatus of the loop's last save request (null when none).
        /// </summary>
        public string RequestStatusId { get; set; }

        public string RequestStatusName { get; set; }
    }
}
