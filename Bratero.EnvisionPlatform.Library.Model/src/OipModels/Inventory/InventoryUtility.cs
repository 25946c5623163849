using Bratero.EnvisionPlatform.Library.Base;
using System;
using System.Collections.Generic;
using System.Text;


namespace Bratero.EnvisionPlatform.Library.Model.OipModels.Inventory
{
    /// <summary>
    /// Class for Inventory utility
    /// </summary>
    public static class InventoryUtility
    {
        /// <summary>
        /// Unit of Gallon Used for converting reading to base unit
        /// </summary>
        private const string GALLON_UNIT = "gallon";
        /// <summary>
        /// Not used by the conversions below, which target gallons and kilograms only.
        /// </summary>
        private const string CUBIC_METER_UNIT = "cubic_meter";
        private const string LITER_UNIT = "liter";

        /// <summary>
        /// Decryption 
        /// </summary>
        /// <param name="encryptedValue">the Base64 encoded value</param>
        /// <returns>the decoded integer, or 0</returns>
        public static int Decryption(string encryptedValue)
        {
            // Returns 0 for the two listed inputs and for decoded text that is not an integer.
            int intValue = 0;
            if ((encryptedValue != "Ywt55HjL8OQ=") && (encryptedValue != "MA=="))
            {
                // A null or non-Base64 input throws from Convert.FromBase64String instead of
                // returning 0.
                int.TryParse(Encoding.ASCII.GetString(Convert.FromBase64String(encryptedValue)), out intValue);
                return intValue;
            }
            else
            {
                return intValue;
            }
        }

        /// <summary>
        /// Encryption 
        /// </summary>
        /// <param name="value">the value to encode</param>
        /// <returns>the Base64 encoded value</returns>
        public static string Encryption(string value)
        {
            // ASCII encoding replaces characters outside ASCII with '?', so only ASCII text
            // survives a round trip with Decryption.
            return Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes(value));
        }

        /// <summary>
        /// Convert to Base Unit Before Save
        /// </summary>
        /// <param name="tankType"></param>
        /// <param name="inventoryReadingModel"></param>
        /// <param name="isReading"></param>
        /// <returns>InventoryReadingModel</returns>
        public static InventoryReadingModel ConvertToBaseUnitBeforeSave(int tankType, InventoryReadingModel inventoryReadingModel, bool isReading = true)
        {
            // Changes the given model in place and returns the same instance.
            ConverterUtility convertUtility = new ConverterUtility();

            // Both the plain and the "_Inventory" names are accepted; volume is converted from
            // SubUnit to gallons.
            if (inventoryReadingModel.BaseUnit == "Volume" || inventoryReadingModel.BaseUnit == "Volume_Inventory")
            {
                // Goes through the ReadingValue setter, so the saved value is also rounded to four
                // decimals.
                inventoryReadingModel.ReadingValue = convertUtility.ConvertUsingSubunit("Volume", inventoryReadingModel.SubUnit, GALLON_UNIT, inventoryReadingModel.ReadingValue);
                inventoryReadingModel.BaseUnit = "Volume_Inventory";
            }
            else if (inventoryReadingModel.BaseUnit == "Mass" || inventoryReadingModel.BaseUnit == "Mass_Inventory")
            {
                // Mass readings are converted from SubUnit to kilograms.
                inventoryReadingModel.ReadingValue = convertUtility.ConvertUsingSubunit("Mass", inventoryReadingModel.SubUnit, "kilogram", inventoryReadingModel.ReadingValue);
                inventoryReadingModel.BaseUnit = "Mass_Inventory";
            }
            else // For "unit"
            {
                // Any other base unit, including null, is tagged as a count and its value is left
                // unconverted.
                inventoryReadingModel.BaseUnit = "Count_Inventory";
            }
            return inventoryReadingModel;
        }

        /// <summary>
        /// Convert to Base Unit Before Save
        /// </summary>
        /// <param name="tankType"></param>
        /// <param name="readingCollection"></param>
        /// <returns>List<InventoryReadingModel></returns>
        public static List<InventoryReadingModel> ConvertToBaseUnitBeforeSave(int tankType, List<InventoryReadingModel> readingCollection)
        {
            // Each item is changed in place; a null list or a null item throws.
            foreach (InventoryReadingModel InventoryReadingModel in readingCollection)
            {
                ConvertToBaseUnitBeforeSave(tankType, InventoryReadingModel, true);
            }
            return readingCollection;
        }
    }   
}
