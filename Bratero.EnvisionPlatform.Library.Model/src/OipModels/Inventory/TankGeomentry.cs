namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    /// <summary>
    /// Model for TankGeomentry
    /// </summary>
    public class TankGeomentry
    {
        /// <summary>
        /// gets or sets the id
        /// </summary>
        public int TankGeomentryId { get; set; }

        /// <summary>
        /// gets or sets the TankGeomentryName
        /// </summary>
        public string TankGeomentryName { get; set; }

        /// <summary>
        /// gets or sets whether width should be shown
        /// </summary>
        public bool ShowWidth { get; set; }

        /// <summary>
        /// Intializes the class
        /// </summary>
        /// <param name="tankGeomentryId">the id</param>
        public TankGeomentry(short tankGeomentryId, string geomentryName, bool showWidth)
        {
            // The short id widens to the int property; a null name is stored as is.
            TankGeomentryId = tankGeomentryId;
            TankGeomentryName = geomentryName;
            ShowWidth = showWidth;
        }
    }
}
