namespace Bratero.IndustrialPlatform.Library.Base.Crm
{
    /// <summary>
    /// CMV User types from MSCRM mapping
    /// </summary>
    public enum CmvUserTypes
    {
        /// <summary>
        /// Codes come from CRM in one run from 806460000. A new type needs its CRM code, not the
        /// next local number.
        /// </summary>
        Accelerator = 806460000,
        ITC = 806460001,
        CAM = 806460002,
        Marketing = 806460003,
        Operations = 806460004,
        Sales = 806460005,
        ServiceExempt = 806460006,
        Unassigned = 806460007
    }
}
