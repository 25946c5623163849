namespace Bratero.IndustrialPlatform.Library.Base.Crm
{
    /// <summary>
    /// Values from MSCRM Linked to mapping
    /// </summary>
    public enum CmvLinkedToAppType
    {
        /// <summary>
        /// Values mirror the CRM option set numbers, so they must match the CRM codes rather than
        /// follow a local sequence.
        /// </summary>
        CWO = 806460000,
        TCO_Tool = 806460001,
        Geomizer = 806460002,
        ValueMine = 806460003
    }
}
