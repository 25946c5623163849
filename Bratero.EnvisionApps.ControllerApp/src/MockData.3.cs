/*
 * Builds one fixed controller configuration for a wastewater controller and returns it as a JSON
 * string. The single method declares five control loop types and gives each a freshly built list
 * of ControlParameter entries. It pairs each type with its list in a ControlLoopSetting, puts the
 * five settings in a ControllerConfiguration, and serializes that with Json.NET. Three loops share
 * the id "AcidBase" and two share "FlocculantsCoagulants", and within an id only ControlMethodName
 * tells them apart. Every call builds all objects again from literals, so no state carries over
 * between calls and the output never varies.
 */
using System;
using System.Collections.Generic;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Newtonsoft.Json;
using ControlMethodTypes = Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControlMethodTypes;

namespace Bratero.EnvisionApps.ControllerApp
{
    public partial class MockData
    {
        /// <summary>
        /// Returns text, not the ControllerConfiguration object, so callers must read the JSON to
        /// reach any loop or parameter. All five parameter lists have the same layout: 67 keys in
        /// the same order, from "ProductName" through "FeedNow", with matching labels and trailing
        /// arguments. As shown, they differ only in the second, boolean argument of each entry.
        /// When adding a key, add it at the same position in all five lists so the layout stays
        /// aligned, then choose its boolean for each loop separately.
        /// </summary>
        public string GetNGCWasteWaterControllerConfiguration()
        {
            #region Acid Base - OnOff
            // On/Off loop for the "AcidBase" id. The key ControlLoopTypeId is "AcidBase" and the
            // display name ControlLoopTypeName is "Acid/Base", so matching on one string will not
            // find the other. ProductDetail gets an empty ControlLoopTypeProduct instead of null,
            // so the serialized loop type carries a product object rather than a null. The method
            // name here is a plain literal, unlike the staged loop further down, which takes it
            // from an enum.
            ControlLoopType acidBaseOnOff = new ControlLoopType
            {
                ControlLoopTypeId = "AcidBase",
                ProductDetail = new ControlLoopTypeProduct(),
                ControlLoopTypeName = "Acid/Base",
                ControlMethodName = "On/Off"
            };

            // Twelve of the 67 entries pass true: "ProductName", "InputDevice", "Relay",
            // "ControlRange", "Setpoint", "HighAlert", "LowAlert", "PumpTimeout",
            // "AddManualControl", "AddSlave", "HighFailsafe" and "LowFailsafe". This is the only
            // list of the five in which "PumpTimeout" is true. Several keys share one label, for
            // example "TagHighAlert", "TrasarHighAlert" and "HighAlert" all read "High Alert", so
            // the first argument, not the label, identifies an entry. The trailing arguments stay
            // identical across lists: the alert and failsafe keys take four nulls then true,
            // false, and minute keys add "min".
            List<ControlParameter> lstAcidBaseOnOff = new List<ControlParameter>
            {
                new ControlParameter("ProductName", true, "Product"),
                new ControlParameter("InputDevice", true, "Input Device"),
                new ControlParameter("ControlSignal", false, "Control Signal"),
                new ControlParameter("Relay", true, "Relay"),
                new ControlParameter("ControlRange", true, "Control Range"),
                new ControlParameter("Setpoint", true, "Setpoint"),
                new ControlParameter("TagHighAlert", false, "High Alert", null, null, null, null, true, false),
                new ControlParameter("TagLowAlert", false, "Low Alert", null, null, null, null, true, false),
                new ControlParameter("TagPumpTimeout", false, "PumpTimeout"),
                new ControlParameter("TrasarHighAlert", false,"High Alert", null, null, null, null, true, false),
                new ControlParameter("TrasarLowAlert", false,"Low Alert", null, null, null, null, true, false),
                new ControlParameter("TrasarPumpTimeout", false,"PumpTimeout"),
                new ControlParameter("HighAlert", true, "High Alert"),
                new ControlParameter("LowAlert", true, "Low Alert"),
                new ControlParameter("PumpTimeout", true, "PumpTimeout"),
                new ControlParameter("AddManualControl", true, "Manual Control" ),
                new ControlParameter("AddSlave", true, "Slave" ),
                new ControlParameter("PreBleed", false, "PreBleed"),
                new ControlParameter("LockoutDuring", false, "LockoutDuring"),
                new ControlParameter("LockoutAfterBlowdown", false, "LockoutAfterBlowdown"),
                new ControlParameter("ScheduleOccurence",false, "Schedule Occurrence"),
                new ControlParameter("SlugFeedSettings", false,"Slug Feed Settings"),
                new ControlParameter("SlugDosageSettings", false, "Slug Dose Settings"),
                new ControlParameter("BioReporter", false, "BioReporter"),
                new ControlParameter("Timer", false, "Timer"),
                new ControlParameter("PreBleedSetPoint", false,"PreBleedSetPoint"),
                new ControlParameter("PreBleedMinutes", false,"PreBleedMinutes","min"),
                new ControlParameter("FeedLockout", false,"FeedLockout","min"),
                new ControlParameter("SlugPostFeedDurationFixedRadio", false,"SlugPostFeedDurationFixedRadio"),
                new ControlParameter("SlugPostFeedDurationTargetRadio", false,"SlugPostFeedDurationTargetRadio"),
                new ControlParameter("SlugPostFeedDuration", false,"SlugPostFeedDuration"),
                new ControlParameter("SlugPostFeedORPLevel", false,"SlugPostFeedORPLevel"),
                new ControlParameter("PreBleedMaxTime", false,"PreBleedMaxTime"),
                new ControlParameter("SlugFeedDurationFixedRadio", false,"SlugFeedDurationFixedRadio"),
                new ControlParameter("SlugFeedDurationTargetRadio", false,"SlugFeedDurationTargetRadio"),
                new ControlParameter("SlugFeedDuration", false,"SlugFeedDuration"),
                new ControlParameter("PostFeedMinutes", false,"PostFeedMinutes"),
                new ControlParameter("SlugFeedORPLevel", false,"PostFeedORPLevel"),
                new ControlParameter("SlugMinimumExpectedORPIncreaseAfterSlugFeed", false,"SlugMinimumExpectedORPIncreaseAfterSlugFeed"),
                new ControlParameter("MaximumAllowedTimeForORPIncreaseAfterSlugFeed", false,"MaximumAllowedTimeForORPIncreaseAfterSlugFeed"),
                new ControlParameter("SamplePoint", false,"Sample Point"),
                new ControlParameter("HighFailsafe", true,"High Failsafe", null, null, null, null, true, false),
                new ControlParameter("LowFailsafe", true,"Low Failsafe", null, null, null, null, true, false),
                new ControlParameter("SlugPreBleed", false,"SlugPreBleed"),
                new ControlParameter("SlugPreBleedSetPoint", false,"SlugPreBleedSetPoint"),
                new ControlParameter("SlugPreBleedMinutes", false,"SlugPreBleedMinutes", "min"),
                new ControlParameter("SlugLockoutBlowdownDuringFeed", false,"SlugLockoutBlowdownDuringFeed"),
                new ControlParameter("SlugLockoutBlowdownAfterFeed", false,"SlugLockoutBlowdownAfterFeed", "min"),
                new ControlParameter("Relay2", false, "Relay"),
                new ControlParameter("ControlRange2", false,"Control Range"),
                new ControlParameter("Setpoint2", false,"Setpoint"),
                new ControlParameter("PumpTimeout2", false,"PumpTimeout"),
                new ControlParameter("TrasarHighFailsafe", false,"TrasarHighFailsafe", null, null, null, null, true, false),
                new ControlParameter("TrasarLowFailsafe", false,"TrasarLowFailsafe", null, null, null, null, true, false),
                new ControlParameter("TagHighFailsafe", false,"TagHighFailsafe", null, null, null, null, true, false),
                new ControlParameter("TagLowFailsafe", false,"TagLowFailsafe", null, null, null, null, true, false),
                new ControlParameter("SlugFeedDurationMaintainRadio", false,"SlugFeedDurationMaintainRadio"),
                new ControlParameter("SlugPostFeedModeMaintainRadio", false,"SlugPostFeedModeMaintainRadio"),
                new ControlParameter("SystemVolume", false,"System Volume"),
                new ControlParameter("ProductDosage", false,"ProductDosage"),
                new ControlParameter("PumpRate", false,"PumpRate"),
                new ControlParameter("ProductConcentration", false,"Product Concentration"),
                new ControlParameter("ProcessStream", false,"Process Stream"),
                new ControlParameter("ProductStream", false,"Product Stream"),
                new ControlParameter("RunsForOutput", false,"Runs For Output"),
                new ControlParameter("ForEvery", false,"For Every"),
                new ControlParameter("FeedNow",false,"Feed Now",null,null,"0","1")
            };
            #endregion

            #region Acid Base - PID
            // PID loop, held in the variable acidBase3Points. It has the same id and type name as
            // the On/Off loop, and only ControlMethodName "PID" separates them. Code that groups
            // or looks up loops by ControlLoopTypeId alone will therefore see three "AcidBase"
            // entries.
            ControlLoopType acidBase3Points = new ControlLoopType
            {
                ControlLoopTypeId = "AcidBase",
                ProductDetail = new ControlLoopTypeProduct(),
                ControlLoopTypeName = "Acid/Base",
                ControlMethodName = "PID"
            };

            // Six keys differ from the On/Off list. "ProductName" and "PumpTimeout" turn false,
            // and "TrasarHighFailsafe", "TrasarLowFailsafe", "TagHighFailsafe" and
            // "TagLowFailsafe" turn true. That gives 12 − 2 + 4 = 14 true entries, the most of any
            // list. This is also the only list in which those four Trasar and Tag failsafe keys
            // are true.
            List<ControlParameter> lstAcidBase3Points = new List<ControlParameter>
            {
                new ControlParameter("ProductName", false, "Product"),
                new ControlParameter("InputDevice", true, "Input Device"),
                new ControlParameter("ControlSignal", false, "Control Signal"),
                new ControlParameter("Relay", true, "Relay"),
                new ControlParameter("ControlRange", true, "Control Range"),
                new ControlParameter("Setpoint", true, "Setpoint"),
                new ControlParameter("TagHighAlert", false, "High Alert", null, null, null, null, true, false),
                new ControlParameter("TagLowAlert", false, "Low Alert", null, null, null, null, true, false),
                new ControlParameter("TagPumpTimeout", false, "PumpTimeout"),
                new ControlParameter("TrasarHighAlert", false,"High Alert", null, null, null, null, true, false),
                new ControlParameter("TrasarLowAlert", false,"Low Alert", null, null, null, null, true, false),
                new ControlParameter("TrasarPumpTimeout", false,"PumpTimeout"),
                new ControlParameter("HighAlert", true, "High Alert"),
                new ControlParameter("LowAlert", true, "Low Alert"),
                new ControlParameter("PumpTimeout", false, "PumpTimeout"),
                new ControlParameter("AddManualControl", true, "Manual Control" ),
                new ControlParameter("AddSlave", true, "Slave" ),
                new ControlParameter("PreBleed", false, "PreBleed"),
                new ControlParameter("LockoutDuring", false, "LockoutDuring"),
                new ControlParameter("LockoutAfterBlowdown", false, "LockoutAfterBlowdown"),
                new ControlParameter("ScheduleOccurence",false, "Schedule Occurrence"),
                new ControlParameter("SlugFeedSettings", false,"Slug Feed Settings"),
                new ControlParameter("SlugDosageSettings", false, "Slug Dose Settings"),
                new ControlParameter("BioReporter", false, "BioReporter"),
                new ControlParameter("Timer", false, "Timer"),
                new ControlParameter("PreBleedSetPoint", false,"PreBleedSetPoint"),
                new ControlParameter("PreBleedMinutes", false,"PreBleedMinutes","min"),
                new ControlParameter("FeedLockout", false,"FeedLockout","min"),
                new ControlParameter("SlugPostFeedDurationFixedRadio", false,"SlugPostFeedDurationFixedRadio"),
                new ControlParameter("SlugPostFeedDurationTargetRadio", false,"SlugPostFeedDurationTargetRadio"),
                new ControlParameter("SlugPostFeedDuration", false,"SlugPostFeedDuration"),
                new ControlParameter("SlugPostFeedORPLevel", false,"SlugPostFeedORPLevel"),
                new ControlParameter("PreBleedMaxTime", false,"PreBleedMaxTime"),
                new ControlParameter("SlugFeedDurationFixedRadio", false,"SlugFeedDurationFixedRadio"),
                new ControlParameter("SlugFeedDurationTargetRadio", false,"SlugFeedDurationTargetRadio"),
                new ControlParameter("SlugFeedDuration", false,"SlugFeedDuration"),
                new ControlParameter("PostFeedMinutes", false,"PostFeedMinutes"),
                new ControlParameter("SlugFeedORPLevel", false,"PostFeedORPLevel"),
                new ControlParameter("SlugMinimumExpectedORPIncreaseAfterSlugFeed", false,"SlugMinimumExpectedORPIncreaseAfterSlugFeed"),
                new ControlParameter("MaximumAllowedTimeForORPIncreaseAfterSlugFeed", false,"MaximumAllowedTimeForORPIncreaseAfterSlugFeed"),
                new ControlParameter("SamplePoint", false,"Sample Point"),
                new ControlParameter("HighFailsafe", true,"High Failsafe", null, null, null, null, true, false),
                new ControlParameter("LowFailsafe", true,"Low Failsafe", null, null, null, null, true, false),
                new ControlParameter("SlugPreBleed", false,"SlugPreBleed"),
                new ControlParameter("SlugPreBleedSetPoint", false,"SlugPreBleedSetPoint"),
                new ControlParameter("SlugPreBleedMinutes", false,"SlugPreBleedMinutes", "min"),
                new ControlParameter("SlugLockoutBlowdownDuringFeed", false,"SlugLockoutBlowdownDuringFeed"),
                new ControlParameter("SlugLockoutBlowdownAfterFeed", false,"SlugLockoutBlowdownAfterFeed", "min"),
                new ControlParameter("Relay2", false, "Relay"),
                new ControlParameter("ControlRange2", false,"Control Range"),
                new ControlParameter("Setpoint2", false,"Setpoint"),
                new ControlParameter("PumpTimeout2", false,"PumpTimeout"),
                new ControlParameter("TrasarHighFailsafe", true,"TrasarHighFailsafe", null, null, null, null, true, false),
                new ControlParameter("TrasarLowFailsafe", true,"TrasarLowFailsafe", null, null, null, null, true, false),
                new ControlParameter("TagHighFailsafe", true,"TagHighFailsafe", null, null, null, null, true, false),
                new ControlParameter("TagLowFailsafe", true,"TagLowFailsafe", null, null, null, null, true, false),
                new ControlParameter("SlugFeedDurationMaintainRadio", false,"SlugFeedDurationMaintainRadio"),
                new ControlParameter("SlugPostFeedModeMaintainRadio", false,"SlugPostFeedModeMaintainRadio"),
                new ControlParameter("SystemVolume", false,"System Volume"),
                new ControlParameter("ProductDosage", false,"ProductDosage"),
                new ControlParameter("PumpRate", false,"PumpRate"),
                new ControlParameter("ProductConcentration", false,"Product Concentration"),
                new ControlParameter("ProcessStream", false,"Process Stream"),
                new ControlParameter("ProductStream", false,"Product Stream"),
                new ControlParameter("RunsForOutput", false,"Runs For Output"),
                new ControlParameter("ForEvery", false,"For Every"),
                new ControlParameter("FeedNow",false,"Feed Now",null,null,"0","1")
            };
            #endregion

            #region Acid Base -  Staged 3 Points
            // The method name comes from ControlMethodTypes.StagedTreePoint.ToString(), which
            // gives the enum member's own name, "StagedTreePoint", rather than the spaced wording
            // of the region title. Renaming that enum member therefore changes the serialized
            // method name with no edit to this file. The using alias at the top binds
            // ControlMethodTypes to the LiteConfigurator namespace, so this name cannot resolve to
            // a same-named type from the Models namespace.
            ControlLoopType acidBaseStaged3Points = new ControlLoopType
            {
                ControlLoopTypeId = "AcidBase",
                ProductDetail = new ControlLoopTypeProduct(),
                ControlLoopTypeName = "Acid/Base",
                ControlMethodName = ControlMethodTypes.StagedTreePoint.ToString()
            };

            // Only six entries are true here, the fewest of the five lists: "InputDevice",
            // "HighAlert", "LowAlert", "AddSlave", "HighFailsafe" and "LowFailsafe". The other two
            // Acid/Base lists set "Relay", "ControlRange", "Setpoint" and "AddManualControl" to
            // true, but this list sets all four to false, along with "ProductName" and
            // "PumpTimeout".
            List<ControlParameter> lstAcidBaseStaged3Points = new List<ControlParameter>
            {
                new ControlParameter("ProductName", false, "Product"),
                new ControlParameter("InputDevice", true, "Input Device"),
                new ControlParameter("ControlSignal", false, "Control Signal"),
                new ControlParameter("Relay", false, "Relay"),
                new ControlParameter("ControlRange", false, "Control Range"),
                new ControlParameter("Setpoint", false, "Setpoint"),
                new ControlParameter("TagHighAlert", false, "High Alert", null, null, null, null, true, false),
                new ControlParameter("TagLowAlert", false, "Low Alert", null, null, null, null, true, false),
                new ControlParameter("TagPumpTimeout", false, "PumpTimeout"),
                new ControlParameter("TrasarHighAlert", false,"High Alert", null, null, null, null, true, false),
                new ControlParameter("TrasarLowAlert", false,"Low Alert", null, null, null, null, true, false),
                new ControlParameter("TrasarPumpTimeout", false,"PumpTimeout"),
                new ControlParameter("HighAlert", true, "High Alert"),
                new ControlParameter("LowAlert", true, "Low Alert"),
                new ControlParameter("PumpTimeout", false, "PumpTimeout"),
                new ControlParameter("AddManualControl", false, "Manual Control" ),
                new ControlParameter("AddSlave", true, "Slave" ),
                new ControlParameter("PreBleed", false, "PreBleed"),
                new ControlParameter("LockoutDuring", false, "LockoutDuring"),
                new ControlParameter("LockoutAfterBlowdown", false, "LockoutAfterBlowdown"),
                new ControlParameter("ScheduleOccurence",false, "Schedule Occurrence"),
                new ControlParameter("SlugFeedSettings", false,"Slug Feed Settings"),
                new ControlParameter("SlugDosageSettings", false, "Slug Dose Settings"),
                new ControlParameter("BioReporter", false, "BioReporter"),
                new ControlParameter("Timer", false, "Timer"),
                new ControlParameter("PreBleedSetPoint", false,"PreBleedSetPoint"),
                new ControlParameter("PreBleedMinutes", false,"PreBleedMinutes","min"),
                new ControlParameter("FeedLockout", false,"FeedLockout","min"),
                new ControlParameter("SlugPostFeedDurationFixedRadio", false,"SlugPostFeedDurationFixedRadio"),
                new ControlParameter("SlugPostFeedDurationTargetRadio", false,"SlugPostFeedDurationTargetRadio"),
                new ControlParameter("SlugPostFeedDuration", false,"SlugPostFeedDuration"),
                new ControlParameter("SlugPostFeedORPLevel", false,"SlugPostFeedORPLevel"),
                new ControlParameter("PreBleedMaxTime", false,"PreBleedMaxTime"),
                new ControlParameter("SlugFeedDurationFixedRadio", false,"SlugFeedDurationFixedRadio"),
                new ControlParameter("SlugFeedDurationTargetRadio", false,"SlugFeedDurationTargetRadio"),
                new ControlParameter("SlugFeedDuration", false,"SlugFeedDuration"),
                new ControlParameter("PostFeedMinutes", false,"PostFeedMinutes"),
                new ControlParameter("SlugFeedORPLevel", false,"PostFeedORPLevel"),
                new ControlParameter("SlugMinimumExpectedORPIncreaseAfterSlugFeed", false,"SlugMinimumExpectedORPIncreaseAfterSlugFeed"),
                new ControlParameter("MaximumAllowedTimeForORPIncreaseAfterSlugFeed", false,"MaximumAllowedTimeForORPIncreaseAfterSlugFeed"),
                new ControlParameter("SamplePoint", false,"Sample Point"),
                new ControlParameter("HighFailsafe", true,"High Failsafe", null, null, null, null, true, false),
                new ControlParameter("LowFailsafe", true,"Low Failsafe", null, null, null, null, true, false),
                new ControlParameter("SlugPreBleed", false,"SlugPreBleed"),
                new ControlParameter("SlugPreBleedSetPoint", false,"SlugPreBleedSetPoint"),
                new ControlParameter("SlugPreBleedMinutes", false,"SlugPreBleedMinutes", "min"),
                new ControlParameter("SlugLockoutBlowdownDuringFeed", false,"SlugLockoutBlowdownDuringFeed"),
                new ControlParameter("SlugLockoutBlowdownAfterFeed", false,"SlugLockoutBlowdownAfterFeed", "min"),
                new ControlParameter("Relay2", false, "Relay"),
                new ControlParameter("ControlRange2", false,"Control Range"),
                new ControlParameter("Setpoint2", false,"Setpoint"),
                new ControlParameter("PumpTimeout2", false,"PumpTimeout"),
                new ControlParameter("TrasarHighFailsafe", false,"TrasarHighFailsafe", null, null, null, null, true, false),
                new ControlParameter("TrasarLowFailsafe", false,"TrasarLowFailsafe", null, null, null, null, true, false),
                new ControlParameter("TagHighFailsafe", false,"TagHighFailsafe", null, null, null, null, true, false),
                new ControlParameter("TagLowFailsafe", false,"TagLowFailsafe", null, null, null, null, true, false),
                new ControlParameter("SlugFeedDurationMaintainRadio", false,"SlugFeedDurationMaintainRadio"),
                new ControlParameter("SlugPostFeedModeMaintainRadio", false,"SlugPostFeedModeMaintainRadio"),
                new ControlParameter("SystemVolume", false,"System Volume"),
                new ControlParameter("ProductDosage", false,"ProductDosage"),
                new ControlParameter("PumpRate", false,"PumpRate"),
                new ControlParameter("ProductConcentration", false,"Product Concentration"),
                new ControlParameter("ProcessStream", false,"Process Stream"),
                new ControlParameter("ProductStream", false,"Product Stream"),
                new ControlParameter("RunsForOutput", false,"Runs For Output"),
                new ControlParameter("ForEvery", false,"For Every"),
                new ControlParameter("FeedNow",false,"Feed Now",null,null,"0","1")
            };
            #endregion

            #region Flocculants and Coagulants Setpoint

            // Setpoint Delivery loop for the "FlocculantsCoagulants" id. Unlike the Acid/Base
            // loops, its id and its type name are the same string, so code that keys on either
            // value finds the same two loops.
            ControlLoopType FlocculantsCoagulantssetpoint = new ControlLoopType
            {
                ControlLoopTypeId = "FlocculantsCoagulants",
                ProductDetail = new ControlLoopTypeProduct(),
                ControlLoopTypeName = "FlocculantsCoagulants",
                ControlMethodName = "Setpoint Delivery"
            };

            // Eight entries are true: "ProductName", "Relay", "Setpoint", "LowAlert", "AddSlave",
            // "LowFailsafe", "ProcessStream" and "ProductStream". The two stream keys are true
            // only in the two FlocculantsCoagulants lists. "InputDevice" is false here, although
            // it is true in all three Acid/Base lists. This is the only list where "HighAlert" and
            // "HighFailsafe" are false while "LowAlert" and "LowFailsafe" are true. "LowAlert",
            // "LowFailsafe" and "AddSlave" are true in every list, and "FeedNow" is false in every
            // one.
            List<ControlParameter> lstFlocculantsCoagulantssetpoint = new List<ControlParameter>
            {
                new ControlParameter("ProductName", true, "Product"),
                new ControlParameter("InputDevice", false, "Input Device"),
                new ControlParameter("ControlSignal", false, "Control Signal"),
                new ControlParameter("Relay", true, "Relay"),
                new ControlParameter("ControlRange", false, "Control Range"),
                new ControlParameter("Setpoint", true, "Setpoint"),
                new ControlParameter("TagHighAlert", false, "High Alert", null, null, null, null, true, false),
                new ControlParameter("TagLowAlert", false, "Low Alert", null, null, null, null, true, false),
                new ControlParameter("TagPumpTimeout", false, "PumpTimeout"),
                new ControlParameter("TrasarHighAlert", false,"High Alert", null, null, null, null, true, false),
                new ControlParameter("TrasarLowAlert", false,"Low Alert", null, null, null, null, true, false),
                new ControlParameter("TrasarPumpTimeout", false,"PumpTimeout"),
                new ControlParameter("HighAlert", false, "High Alert"),
                new ControlParameter("LowAlert", true, "Low Alert"),
                new ControlParameter("PumpTimeout", false, "PumpTimeout"),
                new ControlParameter("AddManualControl", false, "Manual Control" ),
                new ControlParameter("AddSlave", true, "Slave" ),
                new ControlParameter("PreBleed", false, "PreBleed"),
                new ControlParameter("LockoutDuring", false, "LockoutDuring"),
                new ControlParameter("LockoutAfterBlowdown", false, "LockoutAfterBlowdown"),
                new ControlParameter("ScheduleOccurence",false, "Schedule Occurrence"),
                new ControlParameter("SlugFeedSettings", false,"Slug Feed Settings"),
                new ControlParameter("SlugDosageSettings", false, "Slug Dose Settings"),
                new ControlParameter("BioReporter", false, "BioReporter"),
                new ControlParameter("Timer", false, "Timer"),
                new ControlParameter("PreBleedSetPoint", false,"PreBleedSetPoint"),
                new ControlParameter("PreBleedMinutes", false,"PreBleedMinutes","min"),
                new ControlParameter("FeedLockout", false,"FeedLockout","min"),
                new ControlParameter("SlugPostFeedDurationFixedRadio", false,"SlugPostFeedDurationFixedRadio"),
                new ControlParameter("SlugPostFeedDurationTargetRadio", false,"SlugPostFeedDurationTargetRadio"),
                new ControlParameter("SlugPostFeedDuration", false,"SlugPostFeedDuration"),
                new ControlParameter("SlugPostFeedORPLevel", false,"SlugPostFeedORPLevel"),
                new ControlParameter("PreBleedMaxTime", false,"PreBleedMaxTime"),
                new ControlParameter("SlugFeedDurationFixedRadio", false,"SlugFeedDurationFixedRadio"),
                new ControlParameter("SlugFeedDurationTargetRadio", false,"SlugFeedDurationTargetRadio"),
                new ControlParameter("SlugFeedDuration", false,"SlugFeedDuration"),
                new ControlParameter("PostFeedMinutes", false,"PostFeedMinutes"),
                new ControlParameter("SlugFeedORPLevel", false,"PostFeedORPLevel"),
                new ControlParameter("SlugMinimumExpectedORPIncreaseAfterSlugFeed", false,"SlugMinimumExpectedORPIncreaseAfterSlugFeed"),
                new ControlParameter("MaximumAllowedTimeForORPIncreaseAfterSlugFeed", false,"MaximumAllowedTimeForORPIncreaseAfterSlugFeed"),
                new ControlParameter("SamplePoint", false,"Sample Point"),
                new ControlParameter("HighFailsafe", false,"High Failsafe", null, null, null, null, true, false),
                new ControlParameter("LowFailsafe", true,"Low Failsafe", null, null, null, null, true, false),
                new ControlParameter("SlugPreBleed", false,"SlugPreBleed"),
                new ControlParameter("SlugPreBleedSetPoint", false,"SlugPreBleedSetPoint"),
                new ControlParameter("SlugPreBleedMinutes", false,"SlugPreBleedMinutes", "min"),
                new ControlParameter("SlugLockoutBlowdownDuringFeed", false,"SlugLockoutBlowdownDuringFeed"),
                new ControlParameter("SlugLockoutBlowdownAfterFeed", false,"SlugLockoutBlowdownAfterFeed", "min"),
                new ControlParameter("Relay2", false,"Relay"),
                new ControlParameter("ControlRange2", false,"Control Range"),
                new ControlParameter("Setpoint2", false,"Setpoint"),
                new ControlParameter("PumpTimeout2", false,"PumpTimeout"),
                new ControlParameter("TrasarHighFailsafe", false,"TrasarHighFailsafe", null, null, null, null, true, false),
                new ControlParameter("TrasarLowFailsafe", false,"TrasarLowFailsafe", null, null, null, null, true, false),
                new ControlParameter("TagHighFailsafe", false,"TagHighFailsafe", null, null, null, null, true, false),
                new ControlParameter("TagLowFailsafe", false,"TagLowFailsafe", null, null, null, null, true, false),
                new ControlParameter("SlugFeedDurationMaintainRadio", false,"SlugFeedDurationMaintainRadio"),
                new ControlParameter("SlugPostFeedModeMaintainRadio", false,"SlugPostFeedModeMaintainRadio"),
                new ControlParameter("SystemVolume", false,"System Volume"),
                new ControlParameter("ProductDosage", false,"ProductDosage"),
                new ControlParameter("PumpRate", false,"PumpRate"),
                new ControlParameter("ProductConcentration", false,"Product Concentration"),
                new ControlParameter("ProcessStream", true,"Process Stream"),
                new ControlParameter("ProductStream", true,"Product Stream"),
                new ControlParameter("RunsForOutput", false,"Runs For Output"),
                new ControlParameter("ForEvery", false,"For Every"),
                new ControlParameter("FeedNow",false,"Feed Now",null,null,"0","1")
            };
            #endregion

            #region Flocculants and Coagulants Proportional
            // Proportional Flow loop. It shares the "FlocculantsCoagulants" id and type name with
            // the Setpoint Delivery loop, so ControlMethodName alone separates the two.
            ControlLoopType FlocculantsCoagulantsproportional = new ControlLoopType
            {
                ControlLoopTypeId = "FlocculantsCoagulants",
                ProductDetail = new ControlLoopTypeProduct(),
                ControlLoopTypeName = "FlocculantsCoagulants",
                ControlMethodName = "Proportional Flow"
            };

            // This list differs from Setpoint Delivery in exactly two keys: "HighAlert" and
            // "HighFailsafe" are true, which raises the true count from 8 to 10. Everything else
            // matches, including true for "ProcessStream" and "ProductStream" and false for
            // "InputDevice" and "ControlRange". The list also matches the On/Off list in its alert
            // and failsafe keys, but it differs in the input, range, timeout, manual control and
            // stream keys.
            List<ControlParameter> lstFlocculantsCoagulantsproportional = new List<ControlParameter>
            {
                new ControlParameter("ProductName", true, "Product"),
                new ControlParameter("InputDevice", false, "Input Device"),
                new ControlParameter("ControlSignal", false, "Control Signal"),
                new ControlParameter("Relay", true, "Relay"),
                new ControlParameter("ControlRange", false, "Control Range"),
                new ControlParameter("Setpoint", true, "Setpoint"),
                new ControlParameter("TagHighAlert", false, "High Alert", null, null, null, null, true, false),
                new ControlParameter("TagLowAlert", false, "Low Alert", null, null, null, null, true, false),
                new ControlParameter("TagPumpTimeout", false, "PumpTimeout"),
                new ControlParameter("TrasarHighAlert", false,"High Alert", null, null, null, null, true, false),
                new ControlParameter("TrasarLowAlert", false,"Low Alert", null, null, null, null, true, false),
                new ControlParameter("TrasarPumpTimeout", false,"PumpTimeout"),
                new ControlParameter("HighAlert", true, "High Alert"),
                new ControlParameter("LowAlert", true, "Low Alert"),
                new ControlParameter("PumpTimeout", false, "PumpTimeout"),
                new ControlParameter("AddManualControl", false, "Manual Control" ),
                new ControlParameter("AddSlave", true, "Slave" ),
                new ControlParameter("PreBleed", false, "PreBleed"),
                new ControlParameter("LockoutDuring", false, "LockoutDuring"),
                new ControlParameter("LockoutAfterBlowdown", false, "LockoutAfterBlowdown"),
                new ControlParameter("ScheduleOccurence",false, "Schedule Occurrence"),
                new ControlParameter("SlugFeedSettings", false,"Slug Feed Settings"),
                new ControlParameter("SlugDosageSettings", false, "Slug Dose Settings"),
                new ControlParameter("BioReporter", false, "BioReporter"),
                new ControlParameter("Timer", false, "Timer"),
                new ControlParameter("PreBleedSetPoint", false,"PreBleedSetPoint"),
                new ControlParameter("PreBleedMinutes", false,"PreBleedMinutes","min"),
                new ControlParameter("FeedLockout", false,"FeedLockout","min"),
                new ControlParameter("SlugPostFeedDurationFixedRadio", false,"SlugPostFeedDurationFixedRadio"),
                new ControlParameter("SlugPostFeedDurationTargetRadio", false,"SlugPostFeedDurationTargetRadio"),
                new ControlParameter("SlugPostFeedDuration", false,"SlugPostFeedDuration"),
                new ControlParameter("SlugPostFeedORPLevel", false,"SlugPostFeedORPLevel"),
                new ControlParameter("PreBleedMaxTime", false,"PreBleedMaxTime"),
                new ControlParameter("SlugFeedDurationFixedRadio", false,"SlugFeedDurationFixedRadio"),
                new ControlParameter("SlugFeedDurationTargetRadio", false,"SlugFeedDurationTargetRadio"),
                new ControlParameter("SlugFeedDuration", false,"SlugFeedDuration"),
                new ControlParameter("PostFeedMinutes", false,"PostFeedMinutes"),
                new ControlParameter("SlugFeedORPLevel", false,"PostFeedORPLevel"),
                new ControlParameter("SlugMinimumExpectedORPIncreaseAfterSlugFeed", false,"SlugMinimumExpectedORPIncreaseAfterSlugFeed"),
                new ControlParameter("MaximumAllowedTimeForORPIncreaseAfterSlugFeed", false,"MaximumAllowedTimeForORPIncreaseAfterSlugFeed"),
                new ControlParameter("SamplePoint", false,"Sample Point"),
                new ControlParameter("HighFailsafe", true,"High Failsafe", null, null, null, null, true, false),
                new ControlParameter("LowFailsafe", true,"Low Failsafe", null, null, null, null, true, false),
                new ControlParameter("SlugPreBleed", false,"SlugPreBleed"),
                new ControlParameter("SlugPreBleedSetPoint", false,"SlugPreBleedSetPoint"),
                new ControlParameter("SlugPreBleedMinutes", false,"SlugPreBleedMinutes", "min"),
                new ControlParameter("SlugLockoutBlowdownDuringFeed", false,"SlugLockoutBlowdownDuringFeed"),
                new ControlParameter("SlugLockoutBlowdownAfterFeed", false,"SlugLockoutBlowdownAfterFeed", "min"),
                new ControlParameter("Relay2", false,"Relay"),
                new ControlParameter("ControlRange2", false,"Control Range"),
                new ControlParameter("Setpoint2", false,"Setpoint"),
                new ControlParameter("PumpTimeout2", false,"PumpTimeout"),
                new ControlParameter("TrasarHighFailsafe", false,"TrasarHighFailsafe", null, null, null, null, true, false),
                new ControlParameter("TrasarLowFailsafe", false,"TrasarLowFailsafe", null, null, null, null, true, false),
                new ControlParameter("TagHighFailsafe", false,"TagHighFailsafe", null, null, null, null, true, false),
                new ControlParameter("TagLowFailsafe", false,"TagLowFailsafe", null, null, null, null, true, false),
                new ControlParameter("SlugFeedDurationMaintainRadio", false,"SlugFeedDurationMaintainRadio"),
                new ControlParameter("SlugPostFeedModeMaintainRadio", false,"SlugPostFeedModeMaintainRadio"),
                new ControlParameter("SystemVolume", false,"System Volume"),
                new ControlParameter("ProductDosage", false,"ProductDosage"),
                new ControlParameter("PumpRate", false,"PumpRate"),
                new ControlParameter("ProductConcentration", false,"Product Concentration"),
                new ControlParameter("ProcessStream", true,"Process Stream"),
                new ControlParameter("ProductStream", true,"Product Stream"),
                new ControlParameter("RunsForOutput", false,"Runs For Output"),
                new ControlParameter("ForEvery", false,"For Every"),
                new ControlParameter("FeedNow",false,"Feed Now",null,null,"0","1")
             };
            #endregion

            // Each ControlLoopSetting pairs a loop type with the list from its own region. All
            // lists have the same type and layout, so swapping two of them would still compile and
            // would silently attach the wrong flags to a loop. The second argument repeats each
            // loop's ControlLoopTypeName, so it must be edited together with that name. Json.NET
            // writes a List in order, so these five settings appear in this order in the output
            // array. The return statement then builds the configuration with 1, "Waste Water",
            // "NGC", default(DateTime), which is DateTime.MinValue, and RequestStatus.Starting.
            // SerializeObject runs with no settings, so it uses Json.NET defaults: unindented
            // output with null properties included.
            List<ControlLoopSetting> lstControlLoopSettings = new List<ControlLoopSetting>
            {
                new ControlLoopSetting(acidBaseOnOff, "Acid/Base", lstAcidBaseOnOff),
                new ControlLoopSetting(acidBase3Points, "Acid/Base", lstAcidBase3Points),
                new ControlLoopSetting(acidBaseStaged3Points, "Acid/Base", lstAcidBaseStaged3Points),
                new ControlLoopSetting(FlocculantsCoagulantssetpoint, "FlocculantsCoagulants", lstFlocculantsCoagulantssetpoint),
                new ControlLoopSetting(FlocculantsCoagulantsproportional, "FlocculantsCoagulants", lstFlocculantsCoagulantsproportional)
            };

            // Convert the Object into JSON string

            return JsonConvert.SerializeObject(new ControllerConfiguration(1, "Waste Water", "NGC", lstControlLoopSettings, default(DateTime), RequestStatus.Starting));
        }
    }
}
