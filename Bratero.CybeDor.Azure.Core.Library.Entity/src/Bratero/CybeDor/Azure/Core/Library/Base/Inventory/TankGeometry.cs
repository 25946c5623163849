namespace Bratero.CybeDor.Azure.Core.Library.Base.Inventory
{
    /// <summary>
    /// Shape of a tank; selects the volume formula in TankVolumeInfo.
    /// </summary>
    public enum TankGeometry
    {
        VerticalCylinder = 1,
        LayingCylinder = 2,
        LayingOval = 3,
        DifferentialVertical = 4
    }
}
