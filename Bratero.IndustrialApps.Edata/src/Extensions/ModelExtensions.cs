/*
 * Extension methods that turn locally stored entities, and the API user model, into the models the
 * UI binds to. Each one copies fields one by one into a new object and shares no state with the
 * others. Every method returns null, not an empty list, when its input is null or holds no items,
 * so callers must check for null before iterating. Two single-item mappings are spelled ToUImodel,
 * so they are names distinct from the ToUIModel overloads.
 */
using Bratero.CorePlatform.Library.Base.Kpi;
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.Resources;
using Bratero.IndustrialApps.Library.AppCore.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Bratero.IndustrialApps.Edata.Extensions {
    public static class ModelExtensions {

        #region To UI Model

        /// <summary>
        /// Converts the List of EdataSitesEntity to List of SiteDetails
        /// </summary>
        /// <param name="mySites"></param>
        /// <returns></returns>
        public static IEnumerable<SiteDetails> ToUIModel(this IEnumerable<EdataSitesEntity> mySites) {
            // Any() starts one enumeration and the ForEach below starts another, so a lazily built
            // sequence is run twice.
            if (mySites != null && mySites.Any()) {
                var sites = new List<SiteDetails>();
                // Each entity goes through the single-site overload below; a null element comes
                // back as a null entry in the list.
                mySites.ForEach((s) => sites.Add(s.ToUIModel()));
                return sites;
            }
            return null;
        }

        /// <summary>
        /// Converts the EdataSitesEntity to SiteDetails
        /// </summary>
        /// <param name="mySite"></param>
        /// <returns></returns>
        public static SiteDetails ToUIModel(this EdataSitesEntity mySite) {
            if (mySite != null) {
                // LastSyncDate is formatted with the EDATA_UI_DATETIME_FORMAT pattern under en-GB
                // rules whatever the device culture, so the text does not change with the device
                // settings; with no sync date the text comes from AppResources.txtNoHistory
                // instead.
                return new SiteDetails() {
                    SiteId = mySite.SiteId,
                    SiteDisplayText = mySite.SiteName,
                    LastSiteSyncDateTime = mySite.LastSyncDate != null ? mySite.LastSyncDate.Value.ToString(EdataConstants.EDATA_UI_DATETIME_FORMAT, new CultureInfo("en-GB")) : AppResources.txtNoHistory,
                    SiteSyncStatusType = mySite.SyncStatus,
                    IsFavourite = mySite.IsFavourite
                };
            }
            return null;
        }

        /// <summary>
        /// Converts List of Sub Configurations to List of Configuration Details
        /// </summary>
        /// <param name="subConfigurations"></param>
        /// <returns></returns>
        public static IEnumerable<ConfigurationDetails> ToUIModel(this IEnumerable<EdataSubConfigurationEntity> subConfigurations) {
            if (subConfigurations != null && subConfigurations.Any()) {
                var configurations = new List<ConfigurationDetails>();
                // Items are mapped in input order; each element is read directly, so a null
                // element throws NullReferenceException, whereas the site list mapping passes
                // nulls through its single-item overload.
                foreach (var subConfig in subConfigurations) {
                    // Copies five fields per entry; the local row key and the CreatedOn and
                    // ModifiedOn stamps are not carried over.
                    configurations.Add(new ConfigurationDetails() {
                        SiteId = subConfig.SiteId,
                        SubConfigId = subConfig.SubConfigId,
                        SubConfigName = subConfig.SubConfigName,
                        IsActive = subConfig.IsActive,
                        IsInventory = subConfig.IsInventory
                    });
                }
                return configurations;
            }
            return null;
        }

        /// <summary>
        /// Converts the User to LoggedInUser
        /// </summary>
        /// <param name="apiUser"></param>
        /// <returns></returns>
        public static LoggedInUser ToUIModel(this User apiUser) {
            if (apiUser != null) {
                // AccessToken and TokenExpiresOn are not set here, unlike the entity overload
                // below.
                return new LoggedInUser() {
                    UserId = apiUser.UserId,
                    EmailAddress = apiUser.EmailAddress,
                    FirstName = apiUser.FirstName,
                    LastName = apiUser.LastName,
                    UserTypeName = apiUser.UserTypeName,
                };
            }
            return null;
        }

        /// <summary>
        /// Converts the first EdataUserEntity to LoggedInUser
        /// </summary>
        /// <param name="users"></param>
        /// <returns></returns>
        public static LoggedInUser ToUIModel(this IEnumerable<EdataUserEntity> users) {
            // Count() walks the whole sequence just to test for items; only the first user is then
            // mapped and any others are ignored.
            if (users != null && users.Count() > 0) {
                var user = users.FirstOrDefault();
                // new DateTime(TokenExpiration.Ticks) keeps the clock time but drops the offset,
                // giving a DateTime of unspecified kind: an expiry of 10:00 at +02:00 becomes
                // 10:00 with no zone, not 08:00 UTC. UserTypeName is the UserType enum member's
                // name, not the stored UserTypeName column.
                return new LoggedInUser() {
                    UserId = user.UserId,
                    EmailAddress = user.EmailAddress,
                    FirstName = user.FirstName,
                    LastName = user.LastName,
                    AccessToken = user.UserToken,
                    TokenExpiresOn = new DateTime(user.TokenExpiration.Ticks),
                    UserTypeName = user.UserType.ToString(),
                };
            }
            return null;
        }

        /// <summary>
        /// Converts the List of EdataMeasurementEntity to List of MeasurementDetails
        /// </summary>
        /// <param name="measurements"></param>
        /// <returns></returns>
        public static List<MeasurementDetails> ToUIModel(this IEnumerable<EdataMeasurementEntity> measurements) {
            if (measurements != null && measurements.Any()) {
                var measurementDetailsList = new List<MeasurementDetails>();
                foreach (var measurement in measurements) {
                    // Copies the definition field by field; SourceName, the sample point name,
                    // StuiName, SubConfigurationId, SequenceNumber, the row key and the timestamps
                    // are not carried into MeasurementDetails.
                    measurementDetailsList.Add(new MeasurementDetails() {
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
                        RBILowerLimit = measurement.RBILowerLimit,
                    });
                }
                return measurementDetailsList;
            }
            return null;
        }

        /// <summary>
        /// Converts the List of EdataMeasurementReadingEntity to List of MeasurementReading
        /// </summary>
        /// <param name="measurementReadings"></param>
        /// <returns></returns>
        public static List<MeasurementReading> ToUIModel(this IEnumerable<EdataMeasurementReadingEntity> measurementReadings) {
            if (measurementReadings != null && measurementReadings.Any()) {
                var measurementReadingsList = new List<MeasurementReading>();
                foreach (var measurementReading in measurementReadings) {
                    // The UI reading is built from the stored previous annotation, value and value
                    // text; the Current columns, Status and the audit fields are not read.
                    measurementReadingsList.Add(new MeasurementReading() {
                        ContextPointId = measurementReading.ContextPointId,
                        MeasurementInstanceId = measurementReading.MeasurementInstanceId,
                        Annotation = measurementReading.PreviousAnnotation,
                        MeasurementInstanceDateTime = measurementReading.MeasurementInstanceDateTime,
                        ReadingValue = measurementReading.PreviousValue,
                        ReadingValueText = measurementReading.PreviousValueText
                    });
                }
                return measurementReadingsList;
            }
            return null;
        }

        /// <summary>
        /// Converts the List of EdataMeasurementOptionsEntity to List of OptionsDetails
        /// </summary>
        /// <param name="measurementOptions"></param>
        /// <returns></returns>
        public static List<OptionsDetails> ToUIModel(this IEnumerable<EdataMeasurementOptionsEntity> measurementOptions) {
            if (measurementOptions != null && measurementOptions.Any()) {
                var OptionsDetailsList = new List<OptionsDetails>();
                foreach (var optionItem in measurementOptions) {
                    // Only four fields are copied; IsEnabled is not read, so disabled options are
                    // mapped the same as enabled ones.
                    OptionsDetailsList.Add(new OptionsDetails() {
                        OptionGroupId = optionItem.OptionGroupId,
                        OptionName = optionItem.OptionName,
                        OptionId = optionItem.OptionId,
                        OptionResourceName = optionItem.OptionResourceName
                    });
                }
                return OptionsDetailsList;
            }
            return null;
        }

        /// <summary>
        /// Converts the EdataMeasurementContextPointEntity to MeasurementContextPoint
        /// </summary>
        /// <param name="edataMeasurementCPEntity"></param>
        /// <returns></returns>
        public static MeasurementContextPoint ToUImodel(this EdataMeasurementContextPointEntity edataMeasurementCPEntity) {
            if (edataMeasurementCPEntity != null) {
                // Annotation starts as an empty string, not null; the entity has no annotation to
                // copy.
                return new MeasurementContextPoint {
                    ContextPointId = edataMeasurementCPEntity.ContextPointId,
                    ContextPointName = edataMeasurementCPEntity.ContextPointName,
                    Annotation = string.Empty
                };
            }
            return null;
        }

        /// <summary>
        /// Single-entity counterpart of the MeasurementDetails list mapping, built into
        /// ContextPointAndMeasurement; unlike that mapping it copies SequenceNumber and does not
        /// set ContextPointId, and a null entity gives null.
        /// </summary>
        public static ContextPointAndMeasurement ToUImodel(this EdataMeasurementEntity edataMeasurementEntity) {
            if (edataMeasurementEntity != null) {
                return new ContextPointAndMeasurement {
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
        #endregion
    }
}
