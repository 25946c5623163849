/*
 * Exercises the offline repositories against one shared database file: table creation, sites, the
 * signed-in user, configuration trees with their measurements, readings, annotations, the sync
 * queue and the manual site sync. Every test writes into the same database, and rows persist from
 * one test to the next, so each test keys its rows by its own site, context point or configuration
 * ids. Queries filtered by those ids then see only that test's data. The assertions pin down the
 * save rules: which repeated saves replace a row, which merge into one, and which add a second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.Measurements;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialApps.Edata;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.Repositories;
using Bratero.IndustrialPlatform.Library.Model.AssetHarvesters;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Bratero.IndustrialPlatform.Library.Model.EDataConfiguration;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using Bratero.IndustrialPlatform.Library.Model.Limits;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using Xunit;

namespace Edata.Tests
{
    public class RepositoryTests
    {
        /// <summary>
        /// Creates the shared database on first use; later tests reuse the same file and its rows.
        /// </summary>
        public RepositoryTests() => EdataDatabase.Open();

        [Fact]
        public async Task CreateTables_MakesEveryOfflineTable()
        {
            // sqlite_master lists every table in the file, so this checks the schema made by
            // CreateTables, not any data.
            var names = await SQLiteHelper.DB.QueryScalarsAsync<string>("select name from sqlite_master where type = 'table'");
            foreach (var table in new[] { "EdataUserEntity", "EdataPermissionEntity", "EdataSitesEntity", "EdataSubConfigurationEntity",
                "EdataMeasurementContextPointEntity", "EdataMeasurementEntity", "EdataMeasurementOptionsEntity",
                "EdataMeasurementInstanceCalculationMapsEntity", "EdataContextPointAnnotationEntity", "EdataMeasurementReadingEntity", "EdataSyncActionEntity" })
            {
                Assert.Contains(table, names);
            }
        }

        [Fact]
        public async Task Sites_AreStoredOnceAndUpdatedFromTheServer()
        {
            var repo = new SitesRepository();
            await repo.AddOrUpdateSite(new SiteMetric { SiteId = 101, SiteName = "Plant", SiteCity = "Ghent", SiteStreet = "Dok 1" });
            // The second save has the same SiteId, so it is expected to update the first row
            // rather than add another.
            await repo.AddOrUpdateSite(new SiteMetric { SiteId = 101, SiteName = "Plant B", SiteCity = "Ghent", SiteStreet = "Dok 2", IsFavorite = true });

            var rows = (await repo.GetAllMySitesAsync()).Where(s => s.SiteId == 101).ToList();
            Assert.Single(rows);
            // The stored name joins name, city and street as name - city, street, here Plant B -
            // Ghent, Dok 2; the model's IsFavorite lands in the entity's IsFavourite.
            Assert.Equal("Plant B - Ghent, Dok 2", rows[0].SiteName);
            Assert.True(rows[0].IsFavourite);
        }

        [Fact]
        public async Task User_IsUpdatedOnNextSignInAndAllDataCanBeWiped()
        {
            var repo = new UserRepository();
            var user = new User { UserId = 7, FirstName = "Ann", EmailAddress = "ann@tenant.example" };
            user.Permissions.Add(new Permission { PermissionName = "EData" });
            // The stored token is taken from App.UserAccessToken at the time of each save, so
            // changing it between saves shows whether the second save overwrote the row.
            App.UserAccessToken = "token-1";
            await repo.AddOrUpdateUser(user, DateTimeOffset.UtcNow.AddHours(1));
            App.UserAccessToken = "token-2";
            await repo.AddOrUpdateUser(user, DateTimeOffset.UtcNow.AddHours(2));

            var stored = Assert.Single(await repo.GetUserAsync());
            Assert.Equal("token-2", stored.UserToken);
            // The permission is on the same user object at both saves, yet only one permission row
            // is expected, so saving again does not duplicate it.
            Assert.Single(await repo.GetUserPermissionsAsync());

            // Wipes the stored offline data, after which no user row remains.
            await repo.DeleteAllTablesData();
            Assert.Empty(await repo.GetUserAsync());
        }

        [Fact]
        public async Task User_KeepsTheImageUploadPreferenceOnTheNextSignIn()
        {
            var repo = new UserRepository();
            var user = new User { UserId = 8, FirstName = "Ben", EmailAddress = "ben@tenant.example" };
            await repo.AddOrUpdateUser(user, DateTimeOffset.UtcNow.AddHours(1));
            // The preference is written between the two sign-ins; the second AddOrUpdateUser is
            // expected to keep it rather than reset it.
            await repo.UpdateRBIImageUploadPreference(8, "TopandSide");
            await repo.AddOrUpdateUser(user, DateTimeOffset.UtcNow.AddHours(2));

            Assert.Equal("TopandSide", (await repo.GetUserByIdAsync(8)).RBIImageUploadPreference);
        }

        [Fact]
        public async Task ConfigurationSetup_StoresTheTreeWithLimitsTypesAndMaps()
        {
            var repo = new ConfigurationSetupRepository();
            var measurements = new MeasurementInstanceRepository();
            // A fresh Guid string becomes the sub-configuration id; the lookups below parse it
            // back to a Guid.
            string id = Guid.NewGuid().ToString();
            var setup = new ConfigurationSetup
            {
                id = id,
                Name = "Cooling tower",
                SiteCpId = 201,
                ContextPointConfigurations = new List<ContextPointConfiguration>
                {
                    new ContextPointConfiguration
                    {
                        // The stored context point name is expected as ParentName |
                        // ContextPointName, here Tower 1 | Basin.
                        ContextPointLite = new ContextPointSupplement { ContextPointId = 31, ContextPointName = "Basin", ParentName = "Tower 1" },
                        MeasurementInstanceConfigurations = new List<MeasurementInstanceConfiguration>
                        {
                            Measurement(1001, "pH", null, new AssetLimitLite { LowerLimit = 6.5, HigherLimit = 8.5 }),
                            Measurement(1002, "Colour", "String", null),
                            Measurement(1003, "Cycles", null, null, "A/B",
                                new MeasurementInstanceCalculationMap { FromMeasurementInstanceId = 1001, ToMeasurementInstanceId = 1003, VariableName = "A" })
                        }
                    }
                }
            };
            await repo.AddOrUpdateSubConfiguration(setup);
            setup.Name = "Cooling tower 1";
            // Saving the same id again with a new name must update the sub-configuration in place
            // and must not duplicate its context point or its measurements.
            await repo.AddOrUpdateSubConfiguration(setup);

            var sub = Assert.Single(await repo.GetSubConfigurationBySiteIdAsync(201));
            Assert.Equal("Cooling tower 1", sub.SubConfigName);
            var cp = Assert.Single(await repo.GetMeasurementContextPointByConfigIdAsync(Guid.Parse(id)));
            Assert.Equal("Tower 1 | Basin", cp.ContextPointName);

            var rows = await measurements.GetMeasurementByCPIdAsync(31, Guid.Parse(id));
            // Three rows, not six, after two saves of the same tree.
            Assert.Equal(3, rows.Count);
            var ph = rows.Single(m => m.MeasurementInstanceId == 1001);
            Assert.Equal(6.5, ph.LowerLimit);
            Assert.Equal(8.5, ph.HigherLimit);
            // A unit of String marks the measurement as text, stored as MeasurementAsString.
            Assert.Equal(MeasurementDataType.MeasurementAsString, rows.Single(m => m.MeasurementInstanceId == 1002).EdataMeasurementDataType);
            // The calculation map of measurement 1003 is looked up by that instance and context
            // point 31; it links variable A to measurement 1001.
            var map = Assert.Single(await measurements.GetMeasurementCalculationMapsByIdAsync(1003, 31));
            Assert.Equal("A", map.VariableName);
        }

        [Fact]
        public async Task ConfigurationSetup_SameMeasurementOnAPointOfTwoSubConfigurationsIsStoredInBoth()
        {
            var repo = new ConfigurationSetupRepository();
            // Two sub-configurations that share context point 32 and measurement 1101.
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid() };
            foreach (var id in ids)
            {
                await repo.AddOrUpdateSubConfiguration(new ConfigurationSetup
                {
                    id = id.ToString(),
                    Name = "Boiler",
                    SiteCpId = 202,
                    ContextPointConfigurations = new List<ContextPointConfiguration>
                    {
                        new ContextPointConfiguration
                        {
                            ContextPointLite = new ContextPointSupplement { ContextPointId = 32, ContextPointName = "Drum", ParentName = "Boiler 1" },
                            MeasurementInstanceConfigurations = new List<MeasurementInstanceConfiguration> { Measurement(1101, "pH", null, null) }
                        }
                    }
                });
            }

            foreach (var id in ids)
            {
                // Each configuration id must find its own copy, so measurement rows are kept per
                // sub-configuration and not only per instance id; had the second save overwritten
                // the first, one of these lookups would come back empty.
                Assert.Equal(1101, Assert.Single(await new MeasurementInstanceRepository().GetMeasurementByCPIdAsync(32, id)).MeasurementInstanceId);
            }
        }

        /// <summary>
        /// Builds one measurement configuration: the id doubles as the measurement id, cast to int;
        /// the unit goes to VelrirelNumericsUnitOrSpecies; the formula is wrapped in a
        /// CalculationConfiguration even when null; the maps become a list, empty when none are
        /// given.
        /// </summary>
        private static MeasurementInstanceConfiguration Measurement(long id, string name, string unit, AssetLimitLite limit, string formula = null, params MeasurementInstanceCalculationMap[] maps)
        {
            return new MeasurementInstanceConfiguration
            {
                MeasurementInstanceLite = new MeasurementInstanceLite
                {
                    MeasurementInstanceId = id,
                    DisplayName = name,
                    Measurement = new MeasurementLite { MeasurementId = (int)id, VelrirelNumericsUnitOrSpecies = unit }
                },
                CalculationConfiguration = new CalculationConfiguration { Formula = formula },
                MeasurementLimit = limit,
                MeasurementInstanceCalculationMaps = maps.ToList()
            };
        }

        [Fact]
        public async Task Readings_PendingUntilSubmittedThenNoLongerPending()
        {
            var repo = new MeasurementInstanceRepository();
            Guid config = Guid.NewGuid();
            var when = new DateTime(2026, 3, 1, 10, 0, 0);
            // Every reading has the same site, configuration, context point, instance and time and
            // differs only in value, so repeated saves target one reading.
            EdataMeasurementReadingEntity Reading(double value) => new EdataMeasurementReadingEntity
            {
                SiteId = 301, SubConfigurationId = config, ContextPointId = 41, MeasurementInstanceId = 2001,
                MeasurementInstanceDateTime = when, CurrentValue = value, Status = DataStatus.Pending
            };

            await repo.AddOrUpdateMeasurementReadingAsync(Reading(7.1), DataStatus.Pending);
            // The second pending save replaces the first value, leaving one draft with 7.2.
            await repo.AddOrUpdateMeasurementReadingAsync(Reading(7.2), DataStatus.Pending);
            // HasPendingSubmissionsAsync lists the configuration ids with pending data for the
            // site.
            Assert.Equal(new[] { config }, await repo.HasPendingSubmissionsAsync(301));
            var draft = Assert.Single(await repo.GetMeasurementReadingByConfigIdAsync(config));
            Assert.Equal(7.2, draft.CurrentValue);

            // Submitting the same reading changes its status; the value 7.2 is then expected in
            // PreviousValue as well.
            await repo.AddOrUpdateMeasurementReadingAsync(Reading(7.2), DataStatus.Submitted);
            // Once submitted, the reading is no longer returned by
            // GetMeasurementReadingByConfigIdAsync, while GetAllMeasurementReadingByIdAsync still
            // returns it.
            Assert.Empty(await repo.GetMeasurementReadingByConfigIdAsync(config));
            var sent = Assert.Single(await repo.GetAllMeasurementReadingByIdAsync(config));
            Assert.Equal(DataStatus.Submitted, sent.Status);
            Assert.Equal(7.2, sent.PreviousValue);
            // With nothing pending the result is null, not an empty list.
            Assert.Null(await repo.HasPendingSubmissionsAsync(301));
        }

        [Fact]
        public async Task Annotations_PendingAnnotationIsDeletedWithThePendingRecords()
        {
            var repo = new MeasurementInstanceRepository();
            Guid config = Guid.NewGuid();
            await repo.AddOrUpdateGeneralAndContextPointAnnotations(new EdataContextPointAnnotationEntity
            {
                SiteId = 302, SubConfigurationId = config, ContextPointId = 42, CurrentAnnotation = "Foam on basin",
                MeasurementDateTime = new DateTime(2026, 3, 1), AnnotationType = Bratero.IndustrialPlatform.Library.Base.Annotations.AnnotationType.ContextPoint,
                Status = DataStatus.Pending
            }, DataStatus.Pending);
            // A pending annotation alone is enough to report its configuration as pending.
            Assert.Equal(new[] { config }, await repo.HasPendingSubmissionsAsync(302));

            // Removing the pending records of the site and configuration takes the annotation too,
            // so the site reports nothing pending.
            await repo.DeleteAllPendingRecordsByConfigId(302, config);
            Assert.Null(await repo.HasPendingSubmissionsAsync(302));
        }

        [Fact]
        public async Task Annotations_DownloadedAgainReplaceTheStoredText()
        {
            var repo = new MeasurementInstanceRepository();
            Guid config = Guid.NewGuid();
            // Both downloads share context point, time and type and differ only in text.
            ContextPointAnnotations Downloaded(string text) => new ContextPointAnnotations
            {
                ContextPointId = 43, MeasurementDateTime = new DateTime(2026, 3, 2, 9, 0, 0), Annotation = text,
                AnnotationType = Bratero.IndustrialPlatform.Library.Base.Annotations.AnnotationType.ContextPoint
            };

            await repo.AddOrUpdateGeneralAndContextPointAnnotations(303, config, new List<ContextPointAnnotations> { Downloaded("Scale on drum") });
            await repo.AddOrUpdateGeneralAndContextPointAnnotations(303, config, new List<ContextPointAnnotations> { Downloaded("Drum cleaned") });

            // The second download replaces the text of the stored annotation instead of adding a
            // second one.
            Assert.Equal("Drum cleaned", Assert.Single(await repo.GetAllCPAndGeneralAnnotationByConfigId(config, 303)).CurrentAnnotation);
        }

        [Fact]
        public async Task SyncQueue_MergesSiteSyncsKeepsEachReadingAndMovesThroughStates()
        {
            var repo = new SyncActionRepository();
            // Every action is for site 401 and starts Pending; the parameter defaults to empty.
            EdataSyncActionEntity Action(string name, string parameter = "") => new EdataSyncActionEntity
            {
                SiteId = 401, SyncAction = name, SyncParameter = parameter, SyncStatus = SyncActionStatusType.Pending,
                CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now
            };

            await repo.AddOrUpdateSyncAction(Action("SyncSite"));
            // A second SyncSite for the same site merges into the first.
            await repo.AddOrUpdateSyncAction(Action("SyncSite"));
            await repo.AddOrUpdateSyncAction(Action("SaveMeasurementReading", "{\"a\":1}"));
            // Reading actions are not merged, even with identical parameters: each save queues its
            // own action.
            await repo.AddOrUpdateSyncAction(Action("SaveMeasurementReading", "{\"a\":1}"));
            var queued = await repo.GetSyncActionBySiteIdAsync(401);
            Assert.Single(queued, a => a.SyncAction == "SyncSite");
            Assert.Equal(2, queued.Count(a => a.SyncAction == "SaveMeasurementReading"));
            Assert.True(await repo.HasSyncActionPendingBySiteIdAsync(401, "SyncSite"));

            var readings = queued.Where(a => a.SyncAction == "SaveMeasurementReading").ToList();
            await repo.UpdateSyncStatusByActionId(readings[0].EdataSyncActionId, SyncActionStatusType.Completed);
            // One reading action is completed and the other cancelled, leaving only the SyncSite
            // action pending.
            await repo.CancelSyncAction(readings[1].EdataSyncActionId);

            Assert.Contains(await repo.GetAllCompletedSyncActions(), a => a.EdataSyncActionId == readings[0].EdataSyncActionId);
            Assert.Contains(await repo.GetAllCancelledSyncActions(), a => a.EdataSyncActionId == readings[1].EdataSyncActionId);
            // GetAllPendingSyncActions spans all sites, so the result is narrowed to site 401.
            var open = (await repo.GetAllPendingSyncActions()).Where(a => a.SiteId == 401).ToList();
            Assert.Equal("SyncSite", Assert.Single(open).SyncAction);

            // Of the three rows of site 401, exactly one is expected to remain after clearing with
            // -1.
            await repo.ClearSyncActionRecordsAsync(-1);
            Assert.Equal(1, await SQLiteHelper.DB.Table<EdataSyncActionEntity>().Where(a => a.SiteId == 401).CountAsync());
        }

        [Fact]
        public async Task ManualSyncSite_QueuesOneSiteSyncAndMarksTheSitePending()
        {
            // The site row is stored first so that its sync status can be read back afterwards.
            await new SitesRepository().AddOrUpdateSite(new SiteMetric { SiteId = 501, SiteName = "Mill" });
            var site = new SiteDetails { SiteId = 501, SiteDisplayText = "Mill" };

            await App.ManualSyncSite(site, "Manual", false);
            // A second sync of the same site updates the queued SyncSite action: its mode becomes
            // the latest, Automatic, and no second action is added.
            await App.ManualSyncSite(site, "Automatic", false);

            var action = await App.EdataSyncActionRepo.GetSyncActionBySiteIdSyncActionAsync(501, "SyncSite");
            Assert.Equal("Automatic", action.SyncMode);
            Assert.Single(await App.EdataSyncActionRepo.GetSyncActionBySiteIdAsync(501));
            // Queuing the sync also sets the site's own status to Pending.
            Assert.Equal(SyncActionStatusType.Pending, (await App.EdataSitesRepo.GetSiteByIdAsync(501)).SyncStatus);
        }
    }
}
