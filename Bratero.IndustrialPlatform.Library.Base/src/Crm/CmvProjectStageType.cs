namespace Bratero.IndustrialPlatform.Library.Base.Crm
{
    /// <summary>
    /// Values of MSCRM Project Stage mapping
    /// </summary>
    public enum CmvProjectStageType
    {
        /// <summary>
        /// Stage codes come from CRM and run 806460000 to 806460004 in listed order.
        /// </summary>
        Identified = 806460000,
        Approved = 806460001,
        InProcess = 806460002,
        Implemented = 806460003,
        Final_Sign_Off = 806460004
    }
}
