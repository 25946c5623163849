/*
 * Holds one bindable savings tile: a name, a tile kind and up to four parameters (top value,
 * bottom value, percent and annual savings type). Each property setter stores a value and raises
 * PropertyChanged only when the new value differs from the old one. The constructor checks each
 * supplied parameter's Id against the Ids allowed for the given tile kind and replaces any
 * mismatch with null, then assigns the results through the setters. No listener can be attached
 * yet at that point, so those notifications reach no one. Later assignments through the setters
 * notify listeners but skip the Id check.
 */
using Bratero.IndustrialPlatform.Library.Base.Tco;
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    public class TcoTile : INotifyPropertyChanged
    {
        #region Fields
        private string mName;
        private TileType mTileType;
        private TcoParameter mTopValue;
        private TcoParameter mBottomValue;
        private TcoParameter mPercent;
        private TcoParameter mAnnualSavingsType;
        #endregion

        #region Property Changed
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional invoke means raising with no subscribers does nothing instead of
        /// throwing. Each setter passes its property name as a string literal, so renaming a
        /// property also means updating that literal, or bound views stop refreshing.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        #region Properties

        public string Name
        {
            get { return mName; }
            set
            {
                // Only a value that compares unequal with != is stored and announced. Assigning
                // the same value again is silent, which keeps bound views from looping on their
                // own updates.
                if (mName != value)
                {
                    mName = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public TileType TileType
        {
            get { return mTileType; }
            set
            {
                // TileType is compared by value, so reassigning the same kind raises nothing.
                // Changing it after construction does not re-run the Id filtering in the
                // constructor.
                if (mTileType != value)
                {
                    mTileType = value;
                    OnPropertyChanged("TileType");
                }
            }
        }

        public TcoParameter TopValue
        {
            get { return mTopValue; }
            set
            {
                // Whether two parameters count as different depends on how != is defined for
                // TcoParameter.
                if (mTopValue != value)
                {
                    mTopValue = value;
                    OnPropertyChanged("TopValue");
                }
            }
        }

        public TcoParameter BottomValue
        {
            get { return mBottomValue; }
            set
            {
                if (mBottomValue != value)
                {
                    mBottomValue = value;
                    OnPropertyChanged("BottomValue");
                }
            }
        }

        public TcoParameter Percent
        {
            get { return mPercent; }
            set
            {
                if (mPercent != value)
                {
                    mPercent = value;
                    OnPropertyChanged("Percent");
                }
            }
        }

        public TcoParameter AnnualSavingsType
        {
            get { return mAnnualSavingsType; }
            set
            {
                if (mAnnualSavingsType != value)
                {
                    mAnnualSavingsType = value;
                    OnPropertyChanged("AnnualSavingsType");
                }
            }
        }
        #endregion

        /// <summary>
        /// The parameter order is topValue, percent, bottomValue, annualSavingsType, which differs
        /// from the property order. Callers must pass percent second, or it will be checked against
        /// the top-value Ids and most likely nulled.
        /// </summary>
        public TcoTile(string name, TileType tileType, TcoParameter topValue, TcoParameter percent, TcoParameter bottomValue, TcoParameter annualSavingsType)
        {
            Name = name;
            TileType = tileType;
            // Each case keeps a parameter only if it is non-null and its Id matches one of the Ids
            // for that tile kind; otherwise it becomes null. A TileType with no case here, such as
            // a value added to the enum later, skips all filtering, and all four arguments are
            // stored as given.
            switch (tileType)
            {
                case TileType.Water:
                        // Example: for a Water tile, a percent with Id "eROISavedWater_Percent" is
                        // kept, while one with Id "eROIReducedWaste_Percent" becomes null and the
                        // tile shows no percent.
                        percent = percent != null && percent.Id.Equals("eROISavedWater_Percent") ? percent : null;
                        // Top and bottom accept the same two Ids, the base one and its _Cost form.
                        // A caller may therefore put the quantity in one slot and the cost in the
                        // other, in either order, or even the same Id in both.
                        topValue = topValue != null && (topValue.Id.Equals("eROISavedWater") || topValue.Id.Equals("eROISavedWater_Cost")) ? topValue : null;
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROISavedWater") || bottomValue.Id.Equals("eROISavedWater_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROISavedWater_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                case TileType.Waste:
                        percent = percent != null && percent.Id.Equals("eROIReducedWaste_Percent") ? percent : null;
                        topValue = topValue != null && (topValue.Id.Equals("eROIReducedWaste") || topValue.Id.Equals("eROIReducedWaste_Cost")) ? topValue : null;
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROIReducedWaste") || bottomValue.Id.Equals("eROIReducedWaste_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROIReducedWaste_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                case TileType.Asset:
                        percent = percent != null && percent.Id.Equals("eROIAssetLife_Percent") ? percent : null;
                        topValue = topValue != null && (topValue.Id.Equals("eROIAssetLife") || topValue.Id.Equals("eROIAssetLife_Cost")) ? topValue : null;
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROIAssetLife") || bottomValue.Id.Equals("eROIAssetLife_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROIAssetLife_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                case TileType.ThermalEnergy:
                        percent = percent != null && percent.Id.Equals("eROISavedEnergy_Percent") ? percent : null;
                        topValue = topValue != null && (topValue.Id.Equals("eROISavedEnergy") || topValue.Id.Equals("eROISavedEnergy_Cost")) ? topValue : null;
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROISavedEnergy") || bottomValue.Id.Equals("eROISavedEnergy_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROISavedEnergy_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                case TileType.AirQuality:
                        // The percent Id here has no underscore before Percent, unlike most other
                        // cases. A parameter named "eROIAirQuality_Percent" would not match and
                        // would be dropped.
                        percent = percent != null && percent.Id.Equals("eROIAirQualityPercent") ? percent : null;
                        topValue = topValue != null && (topValue.Id.Equals("eROIAirQuality") || topValue.Id.Equals("eROIAirQuality_Cost")) ? topValue : null;
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROIAirQuality") || bottomValue.Id.Equals("eROIAirQuality_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROIAirQuality_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                // Only bottom value and annual savings type are checked for Reliability. Percent
                // and topValue are not touched and are stored exactly as the caller passed them,
                // whatever their Ids.
                case TileType.Reliability:
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROIReliability") || bottomValue.Id.Equals("eROIReliability_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROIReliability_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                // As with Reliability, percent and topValue pass through this case without any Id
                // check.
                case TileType.ProductivityPeople:
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROIProductivity") || bottomValue.Id.Equals("eROIProductivity_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROIProductivity_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                case TileType.Profitability:
                        percent = percent != null && percent.Id.Equals("eROIProfitability_Percent") ? percent : null;
                        topValue = topValue != null && (topValue.Id.Equals("eROIProfitability") || topValue.Id.Equals("eROIProfitability_Cost")) ? topValue : null;
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROIProfitability") || bottomValue.Id.Equals("eROIProfitability_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROIProfitability_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                case TileType.ProductivityPlant:
                        // The Ids for this tile kind follow a ReducedCost naming and not the tile
                        // name. The base Id for top and bottom is "eROIReducedCostUnitValue", and
                        // the percent Id has no underscore.
                        percent = percent != null && percent.Id.Equals("eROIReducedCostPercent") ? percent : null;
                        topValue = topValue != null && (topValue.Id.Equals("eROIReducedCostUnitValue") || topValue.Id.Equals("eROIReducedCost_Cost")) ? topValue : null;
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROIReducedCostUnitValue") || bottomValue.Id.Equals("eROIReducedCost_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROIReducedCost_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                case TileType.ElectricalEnergy:
                        percent = percent != null && percent.Id.Equals("eROISavedElectricalEnergy_Percent") ? percent : null;
                        topValue = topValue != null && (topValue.Id.Equals("eROISavedElectricalEnergy") || topValue.Id.Equals("eROISavedElectricalEnergy_Cost")) ? topValue : null;
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROISavedElectricalEnergy") || bottomValue.Id.Equals("eROISavedElectricalEnergy_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROISavedElectricalEnergy_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                case TileType.ProductivityChemistry:
                        percent = percent != null && percent.Id.Equals("eROISavedProductivityChemistry_Percent") ? percent : null;
                        topValue = topValue != null && (topValue.Id.Equals("eROISavedProductivityChemistry") || topValue.Id.Equals("eROISavedProductivityChemistry_Cost")) ? topValue : null;
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROISavedProductivityChemistry") || bottomValue.Id.Equals("eROISavedProductivityChemistry_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROISavedProductivityChemistry_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                case TileType.Compliance:
                        percent = percent != null && percent.Id.Equals("eROISavedCompliance_Percent") ? percent : null;
                        // Compliance accepts only the _Cost Id for top and bottom; a plain
                        // "eROISavedCompliance" parameter is dropped from both slots.
                        topValue = topValue != null && topValue.Id.Equals("eROISavedCompliance_Cost") ? topValue : null;
                        bottomValue = bottomValue != null && bottomValue.Id.Equals("eROISavedCompliance_Cost") ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROISavedCompliance_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                // For QualityProduct the percent argument is not checked, so any percent passed in
                // is stored unchanged.
                case TileType.QualityProduct:
                        topValue = topValue != null && (topValue.Id.Equals("eROIQualityProduct") || topValue.Id.Equals("eROIQualityProduct_Cost")) ? topValue : null;
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROIQualityProduct") || bottomValue.Id.Equals("eROIQualityProduct_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROIQualityProduct_AnnualSavingsType") ? annualSavingsType : null;
                    break;
                // As for QualityProduct, only top, bottom and annual savings type are checked
                // here, and percent passes through unfiltered.
                case TileType.ProductivityRawMaterials:
                        topValue = topValue != null && (topValue.Id.Equals("eROIProductivityRawMaterials") || topValue.Id.Equals("eROIProductivityRawMaterials_Cost")) ? topValue : null;
                        bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROIProductivityRawMaterials") || bottomValue.Id.Equals("eROIProductivityRawMaterials_Cost")) ? bottomValue : null;
                        annualSavingsType = annualSavingsType != null && annualSavingsType.Id.Equals("eROIProductivityRawMaterials_AnnualSavingsType") ? annualSavingsType : null;
                    break;
            }
            // These assignments go through the setters, so the != checks run. The backing fields
            // start null, so assigning a null leaves the field as it is. Any event raised here has
            // no subscribers yet, because construction has not finished.
            TopValue = topValue;
            Percent = percent;
            BottomValue = bottomValue;
            AnnualSavingsType = annualSavingsType;
        }
    }
}
