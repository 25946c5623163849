/*
 * Holds one tile's name, its type and up to three parameter slots (top, percent and bottom), and
 * raises PropertyChanged whenever any of them changes value. The constructor checks the Id of each
 * supplied parameter against the Ids that belong to the given tile type, and it replaces any
 * mismatch with null before assigning. A tile built through the constructor therefore holds only
 * matching parameters in the slots its type filters. Later assignments through the public setters
 * are not filtered, so they can place any parameter in any slot.
 */
using System.ComponentModel;
using Bratero.EnvisionPlatform.Library.Base.Tco;

namespace Bratero.EnvisionPlatform.Library.Model.Tco
{
    public class TcoTile : INotifyPropertyChanged
    {

        /// <summary>
        /// The event stays null until a handler subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call means nothing happens when there are no subscribers, and each
        /// setter passes its own property name.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private string mName;
        public string Name
        {
            get
            {
                return mName;
            }

            // The event is raised only when the new name differs from the stored one, so assigning
            // the same string again is silent.
            set
            {
                if (mName != value)
                {
                    mName = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// The constructor's switch reads the tileType argument rather than this property, although
        /// both end up holding the same value.
        /// </summary>
        private TileType mTileType;
        public TileType TileType
        {
            get
            {
                return mTileType;
            }

            set
            {
                if (mTileType != value)
                {
                    mTileType = value;
                    OnPropertyChanged("TileType");
                }
            }
        }

        private TcoParameter mTopValue;
        public TcoParameter TopValue
        {
            get
            {
                return mTopValue;
            }
            // Each parameter slot follows the same pattern: store and notify only if the value
            // differs from the current field. No Id check is done in the setter.
            set
            {
                if (mTopValue != value)
                {
                    mTopValue = value;
                    OnPropertyChanged("TopValue");
                }
            }
        }

        private TcoParameter mBottomValue;
        public TcoParameter BottomValue
        {
            get
            {
                return mBottomValue;
            }
            set
            {
                if (mBottomValue != value)
                {
                    mBottomValue = value;
                    OnPropertyChanged("BottomValue");
                }
            }
        }

        private TcoParameter mPercent;
        public TcoParameter Percent
        {
            get
            {
                return mPercent;
            }
            set
            {
                if (mPercent != value)
                {
                    mPercent = value;
                    OnPropertyChanged("Percent");
                }
            }
        }

        /// <summary>
        /// Filters the three parameters before storing them. Name and TileType are set first, but
        /// no handler can be attached during construction, so the PropertyChanged calls they
        /// trigger reach no one.
        /// </summary>
        public TcoTile(string name, TileType tileType, TcoParameter topValue, TcoParameter percent, TcoParameter bottomValue)
        {
            Name = name;
            TileType = tileType;

            // Each case keeps a parameter only when it is non-null and its Id is one of the
            // strings listed for that slot; otherwise the parameter becomes null. For example,
            // eROISavedWater with a top Id of eROISavedWater_Cost, a percent Id of eROISavedWater
            // and a null bottom keeps the top. It drops the percent to null, because only
            // eROISavedWater_Percent is accepted there, and it leaves the bottom null.
            switch (tileType)
            {
                case TileType.eROISavedWater:
                    percent = percent != null && percent.Id.Equals ("eROISavedWater_Percent") ? percent : null;
                    topValue = topValue != null && (topValue.Id.Equals("eROISavedWater") || topValue.Id.Equals("eROISavedWater_Cost")) ? topValue : null;
                    bottomValue = bottomValue != null && (bottomValue.Id.Equals("eROISavedWater") || bottomValue.Id.Equals("eROISavedWater_Cost")) ? bottomValue : null;
                    break;
                case TileType.eROIReducedWaste:
                    percent = percent != null && percent.Id.Equals ("eROIReducedWaste_Percent") ? percent : null;
                    topValue = topValue != null && (topValue.Id.Equals ("eROIReducedWaste") || topValue.Id.Equals ("eROIReducedWaste_Cost") ) ? topValue : null;
                    bottomValue = bottomValue != null && (bottomValue.Id.Equals ("eROIReducedWaste") || bottomValue.Id.Equals ("eROIReducedWaste_Cost")) ? bottomValue : null;
                    break;
                case TileType.eROIAssetLife:
                    percent = percent != null && percent.Id.Equals ("eROIAssetLife_Percent") ? percent : null;
                    topValue = topValue != null && (topValue.Id.Equals ("eROIAssetLife") || topValue.Id.Equals ("eROIAssetLife_Cost")) ? topValue : null;
                    bottomValue = bottomValue != null && (bottomValue.Id.Equals ("eROIAssetLife") || bottomValue.Id.Equals ("eROIAssetLife_Cost")) ? bottomValue : null;
                    break;
                case TileType.eROISavedEnergy:
                    percent = percent != null && percent.Id.Equals ("eROISavedEnergy_Percent") ? percent : null;
                    topValue = topValue != null && (topValue.Id.Equals ("eROISavedEnergy") || topValue.Id.Equals ("eROISavedEnergy_Cost")) ? topValue : null;
                    bottomValue = bottomValue != null && (bottomValue.Id.Equals ("eROISavedEnergy") || bottomValue.Id.Equals ("eROISavedEnergy_Cost")) ? bottomValue : null;
                    break;
                case TileType.eROIAirQuality:
                    percent = percent != null && percent.Id.Equals ("eROIAirQualityPercent") ? percent : null;
                    topValue = topValue != null && (topValue.Id.Equals ("eROIAirQuality") || topValue.Id.Equals ("eROIAirQuality_Cost")) ? topValue : null;
                    bottomValue = bottomValue != null && (bottomValue.Id.Equals ("eROIAirQuality") || bottomValue.Id.Equals ("eROIAirQuality_Cost")) ? bottomValue : null;
                    break;
                // These two types filter only the bottom slot, so topValue and percent pass
                // through unchanged whatever their Ids.
                case TileType.eROIReliability:
                    bottomValue = bottomValue != null && (bottomValue.Id.Equals ("eROIReliability") || bottomValue.Id.Equals ("eROIReliability_Cost")) ? bottomValue : null;
                    break;
                case TileType.eROIProductivity:
                    bottomValue = bottomValue != null && (bottomValue.Id.Equals ("eROIProductivity") || bottomValue.Id.Equals ("eROIProductivity_Cost")) ? bottomValue : null;
                    break;
                case TileType.eROIProfitability:
                    percent = percent != null && percent.Id.Equals ("eROIProfitability_Percent") ? percent : null;
                    topValue = topValue != null && (topValue.Id.Equals ("eROIProfitability") || topValue.Id.Equals ("eROIProfitability_Cost")) ? topValue : null;
                    bottomValue = bottomValue != null && (bottomValue.Id.Equals ("eROIProfitability") || bottomValue.Id.Equals ("eROIProfitability_Cost")) ? bottomValue : null;
                    break;
                case TileType.eROIReducedCost:
                    percent = percent != null && percent.Id.Equals ("eROIReducedCostPercent") ? percent : null;
                    topValue = topValue != null && (topValue.Id.Equals ("eROIReducedCost") || topValue.Id.Equals ("eROIReducedCost_Cost")) ? topValue : null;
                    bottomValue = bottomValue != null && (bottomValue.Id.Equals ("eROIReducedCost") || bottomValue.Id.Equals ("eROIReducedCost_Cost")) ? bottomValue : null;
                    break;
            }

            // The properties are assigned after the switch so they only receive the filtered
            // values. A tile type with no case in the switch keeps all three parameters as given.
            TopValue = topValue;
            Percent = percent;
            BottomValue = bottomValue;
        }

    }
}
