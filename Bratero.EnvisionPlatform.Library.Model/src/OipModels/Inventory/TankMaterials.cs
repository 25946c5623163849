namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    /// <summary>
    /// Model for TankMaterials
    /// </summary>
    public class TankMaterials
    {
        /// <summary>
        /// gets or sets the id
        /// </summary>
        public int TankMaterialId { get; set; }

       

        /// <summary>
        /// Intializes the class
        /// </summary>
        /// <param name="tankMaterialId">the id</param>
        public TankMaterials(short tankMaterialId, string tankMaterialName)
        {
            // The short id widens to int; the material name is stored unchecked.
            TankMaterialId = tankMaterialId;
            MaterialName = tankMaterialName;
        }
        /// <summary>
        /// gets or sets the MaterialName
        /// </summary>
        public string MaterialName { get; set; }
    }
}
