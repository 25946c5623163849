/*
 * Converts SQLite entity rows and an API user into UI model objects, with one extension method per
 * source type. Every method returns null instead of an empty result when its input is null or, for
 * collections, empty, so callers must test for null. Collection overloads build a new list and map
 * each element field by field in input order; single-item overloads copy selected properties and
 * leave the rest unset. Only two mappings change a value: the site sync date is formatted under
 * the en-GB culture, and line feeds are removed from context point names. No method writes back to
 * the entities.
 */
#nullable disable
#pragma warning disable 1591

using System.Globalization;
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Models;

namespace Bratero.Industrial.Mobile.Edata.Edata.Extensions
{
    public static class ModelExtensions
    {
        /// <summary>
        /// For a null or empty input this returns null, not an empty sequence; otherwise it returns
        /// a list with one SiteDetails per site, in input order. Because the single-site overload
        /// returns null for a null element, the list can contain null entries.
        /// </summary>
        public static IEnumerable<SiteDetails> ToUIModel(this IEnumerable<EdataSitesEntity> mySites)
        {
            if (mySites != null && mySites.Any())
            {
                var sites = new List<SiteDetails>();

                // The source is enumerated twice, once by Any and once here, so a lazy query runs
                // twice.
                mySites.ToList().ForEach(s => sites.Add(s.ToUIModel()));

                return sites;
            }

            return null;
        }

        /// <summary>
        /// Returns null for a null site; otherwise it copies the id, name, sync status and
        /// favourite flag and formats the sync date.
        /// </summary>
        public static SiteDetails ToUIModel(this EdataSitesEntity mySite)
        {
            if (mySite != null)
            {
                return new SiteDetails()
                {
                    SiteId = mySite.SiteId,
                    SiteDisplayText = mySite.SiteName,
                    LastSiteSyncDateTime = mySite.LastSyncDate != null ? mySite.LastSyncDate.Value.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")) : Resources.AppResources.txtNoHistory,
                    SiteSyncStatusType = mySite.SyncStatus,
                    IsFavourite = mySite.IsFavourite
                };
            }

            return null;
        }

        /// <summary>
        /// Accepts a List rather than any sequence, and copies the site, sub-configuration id and
        /// name, and the active and inventory flags of each row.
        /// </summary>
        public static IEnumerable<ConfigurationDetails> ToUIModel(this List<EdataSubConfigurationEntity> subConfigurations)
        {
            if (subConfigurations != null && subConfigurations.Any())
            {
                List<ConfigurationDetails> configurations = new List<ConfigurationDetails>();

                foreach (EdataSubConfigurationEntity configuration in subConfigurations)
                {
                    configurations.Add(new ConfigurationDetails()
                    {
                        SiteId = configuration.SiteId,
                        SubConfigId = configuration.SubConfigId,
                        SubConfigName = configuration.SubConfigName,
                        IsActive = configuration.IsActive,
                        IsInventory = configuration.IsInventory
                    });
                }

                return configurations;
            }

            return null;
        }

        /// <summary>
        /// Copies the id, email, names and UserTypeName from the API user; AccessToken and
        /// TokenExpiresOn are not set by this overload.
        /// </summary>
        public static Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models.LoggedInUser ToUIModel(this Bratero.CorePlatform.Library.Model.Users.User apiUser)
        {
            if (apiUser != null)
            {
                return new Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models.LoggedInUser()
                {
                    UserId = apiUser.UserId,
                    EmailAddress = apiUser.EmailAddress,
                    FirstName = apiUser.FirstName,
                    LastName = apiUser.LastName,
                    UserTypeName = apiUser.UserTypeName

                };
            }

            return null;
        }

        /// <summary>
        /// Only the first row is used and any further rows are ignored; Count walks the whole
        /// sequence before FirstOrDefault reads it again.
        /// </summary>
        public static Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models.LoggedInUser ToUIModel(this IEnumerable<EdataUserEntity> users)
        {
            if (users != null && users.Count() > 0)
            {
                var firstItem = users.FirstOrDefault();

                // Unlike the API overload, this one fills AccessToken and TokenExpiresOn from the
                // cached token.
                return new Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models.LoggedInUser
                {
                    UserId = firstItem.UserId,
                    EmailAddress = firstItem.EmailAddress,
                    FirstName = firstItem.FirstName,
                    LastName = firstItem.LastName,
                    AccessToken = firstItem.UserToken,
                    TokenExpiresOn = new DateTime(firstItem.TokenExpiration.Ticks),
                    UserTypeName = firstItem.UserType.ToString()
                };
            }

            return null;
        }

        /// <summary>
        /// Builds one MeasurementDetails per entity, including ContextPointId; SequenceNumber is
        /// not copied here, while ToUImodel does copy it.
        /// </summary>
        public static List<MeasurementDetails> ToUIModel(this IEnumerable<EdataMeasurementEntity> measurements)
        {
            if (measurements != null && measurements.Any())
            {
                var measurementDetails = new List<MeasurementDetails>();

                foreach (EdataMeasurementEntity measurement in measurements)
                {
                    measurementDetails.Add(new MeasurementDetails()
                    {
                        ContextPointId = measurement.ContextPointId,
                        Formula = measurement.Formula,
                        FormulaTypeId = measurement.FormulaTypeId,
                        HigherLimit = measurement.HigherLimit,
                        HighHighLimit = measurement.HighHighLimit,
                        IsBaseUnit = measurement.IsBaseUnit,
                        LimitThresholdType = measurement.LimitThresholdType,
                        LowerLimit = measurement.LowerLimit,
                        LowLowLimit = measurement.LowLowLimit,
                        MeasurementId = measurement.MeasurementId,
                        MeasurementInstanceId = measurement.MeasurementInstanceId,
                        MeasurementLimitType = measurement.MeasurementLimitType,
                        MeasurementName = measurement.MeasurementName,
                        VelrirelNumericsUnitOrSpecies = measurement.VelrirelNumericsUnitOrSpecies,
                        OriginType = measurement.OriginType,
                        SignificantDigits = measurement.SignificantDigits,
                        SourceApplication = measurement.SourceApplication,
                        SourceId = measurement.SourceId,
                        Symbol = measurement.Symbol,
                        UnitName = measurement.UnitName,
                        EdataMeasurementDataType = measurement.EdataMeasurementDataType,
                        IsRBI = measurement.IsRBI,
                        RBIHigherLimit = measurement.RBIHigherLimit,
                        RBILowerLimit = measurement.RBILowerLimit


                    });
                }

                return measurementDetails;
            }

            return null;
        }

        /// <summary>
        /// Each MeasurementReading is filled from the Previous columns, so a row with PreviousValue
        /// 4.2 and CurrentValue 5.0 yields ReadingValue 4.2, and the annotation is
        /// PreviousAnnotation.
        /// </summary>
        public static List<MeasurementReading> ToUIModel(this IEnumerable<EdataMeasurementReadingEntity> measurementReadings)
        {
            if (measurementReadings != null && measurementReadings.Any())
            {
                var measurementDetails = new List<MeasurementReading>();

                foreach (EdataMeasurementReadingEntity measurementReading in measurementReadings)
                {
                    measurementDetails.Add(new MeasurementReading()
                    {
                        ContextPointId = measurementReading.ContextPointId,
                        MeasurementInstanceId = measurementReading.MeasurementInstanceId,
                        Annotation = measurementReading.PreviousAnnotation,
                        MeasurementInstanceDateTime = measurementReading.MeasurementInstanceDateTime,
                        ReadingValue = measurementReading.PreviousValue,
                        ReadingValueText = measurementReading.PreviousValueText,
                    });
                }

                return measurementDetails;
            }

            return null;
        }

        /// <summary>
        /// Copies the group id, option id, name and resource name; there is no IsEnabled filter, so
        /// every row in the input produces an entry.
        /// </summary>
        public static List<OptionsDetails> ToUIModel(this IEnumerable<EdataMeasurementOptionsEntity> measurementOptions)
        {
            if (measurementOptions != null && measurementOptions.Any())
            {
                var optionsDetails = new List<OptionsDetails>();

                foreach (EdataMeasurementOptionsEntity measurementOption in measurementOptions)
                {
                    optionsDetails.Add(new OptionsDetails()
                    {
                        OptionGroupId = measurementOption.OptionGroupId,
                        OptionName = measurementOption.OptionName,
                        OptionId = measurementOption.OptionId,
                        OptionResourceName = measurementOption.OptionResourceName
                    });
                }

                return optionsDetails;
            }

            return null;
        }

        /// <summary>
        /// Returns null for a null entity; otherwise it removes every "\n" from the name, so
        /// "Tank\nA" becomes "TankA" while "\r" is kept, and sets Annotation to an empty string
        /// rather than null.
        /// </summary>
        public static MeasurementContextPoint ToUImodel(this EdataMeasurementContextPointEntity edataMeasurementCPEntity)
        {
            if (edataMeasurementCPEntity != null)
            {
                return new MeasurementContextPoint()
                {
                    ContextPointId = edataMeasurementCPEntity.ContextPointId,
                    ContextPointName = edataMeasurementCPEntity.ContextPointName.Replace("\n", ""),
                    Annotation = ""
                };
            }

            return null;
        }

        /// <summary>
        /// Copies the same measurement fields as the list conversion plus SequenceNumber;
        /// ContextPointId is not set on the result.
        /// </summary>
        public static ContextPointAndMeasurement ToUImodel(this EdataMeasurementEntity edataMeasurementEntity)
        {
            if (edataMeasurementEntity != null)
            {
                return new ContextPointAndMeasurement()
                {
                    Formula = edataMeasurementEntity.Formula,
                    FormulaTypeId = edataMeasurementEntity.FormulaTypeId,
                    HigherLimit = edataMeasurementEntity.HigherLimit,
                    HighHighLimit = edataMeasurementEntity.HighHighLimit,
                    IsBaseUnit = edataMeasurementEntity.IsBaseUnit,
                    LimitThresholdType = edataMeasurementEntity.LimitThresholdType,
                    LowerLimit = edataMeasurementEntity.LowerLimit,
                    LowLowLimit = edataMeasurementEntity.LowLowLimit,
                    MeasurementId = edataMeasurementEntity.MeasurementId,
                    MeasurementInstanceId = edataMeasurementEntity.MeasurementInstanceId,
                    MeasurementLimitType = edataMeasurementEntity.MeasurementLimitType,
                    MeasurementName = edataMeasurementEntity.MeasurementName,
                    VelrirelNumericsUnitOrSpecies = edataMeasurementEntity.VelrirelNumericsUnitOrSpecies,
                    OriginType = edataMeasurementEntity.OriginType,
                    SignificantDigits = edataMeasurementEntity.SignificantDigits,
                    SourceApplication = edataMeasurementEntity.SourceApplication,
                    SourceId = edataMeasurementEntity.SourceId,
                    Symbol = edataMeasurementEntity.Symbol,
                    UnitName = edataMeasurementEntity.UnitName,
                    EdataMeasurementDataType = edataMeasurementEntity.EdataMeasurementDataType,
                    IsRBI = edataMeasurementEntity.IsRBI,
                    RBIHigherLimit = edataMeasurementEntity.RBIHigherLimit,
                    RBILowerLimit = edataMeasurementEntity.RBILowerLimit,
                    SequenceNumber = edataMeasurementEntity.SequenceNumber
                };
            }

            return null;
        }


    }
}
#pragma warning restore 1591
