/*
 * Produces a fixed controller configuration as a JSON string, built entirely from literals inside
 * one instance method with no fields or shared state. Two loop types, identified as "Modbus" and
 * "AnalogInput", each get their own freshly built list of 67 parameters. The two lists are entry
 * for entry the same in identifiers, labels and extra arguments. Data flows one way: loop types
 * and parameter lists go into ControlLoopSetting channels, the channels go into a
 * ControllerConfiguration, and Json.NET turns that into the returned text. No call order is
 * required.
 */
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// Has no fields or constructor logic, so any number of instances can be created and called in
    /// any order, each producing its own independent object graph per call.
    /// </summary>
    public class MockData
    {
        /// <summary>
        /// Builds two loop types, each with its own full parameter list. It then wraps them as
        /// channels in a ControllerConfiguration and serializes that to JSON and returns it. There
        /// is no branching, so every call produces the same string.
        /// </summary>
        public string GetAPTControllerConfiguration()
        {
            // The identifier and the name are the same string. The method name comes from the enum
            // member's ToString, which yields the member name "On_Off". The same string is passed
            // again when the channel is built below, so a change to the method here must be
            // repeated there for the two to agree.
            var ControlLoopType = new ControlLoopType()
            {
                ControlLoopTypeId = "Modbus",
                ProductDetail = new ControlLoopTypeProduct(),
                ControlLoopTypeName = "Modbus",
                ControlMethodName = ControlMethodTypes.On_Off.ToString()
            };

            // A new list is built on every call and is not shared with the second channel. Edits
            // to one channel's parameters therefore cannot leak into the other through a shared
            // list instance.
            var ControlParams1 = new List<ControlParameter>();
            // Every entry passes at least three positional arguments: an identifier, a boolean,
            // and a display label. Identifiers are distinct within this list, but labels are not.
            // For example, "High Alert" is used by TagHighAlert, TrasarHighAlert and HighAlert, so
            // code that looks parameters up should key on the first argument, not the label.
            ControlParams1.Add(new ControlParameter("ProductName", false, "Product"));
            // Across all 67 entries in this list, the second argument is true only for
            // InputDevice, ControlSignal, HighAlert and LowAlert. Every other entry passes false.
            ControlParams1.Add(new ControlParameter("InputDevice", true, "Input Device"));
            ControlParams1.Add(new ControlParameter("ControlSignal", true, "Control Signal"));
            ControlParams1.Add(new ControlParameter("Relay", false, "Relay"));
            ControlParams1.Add(new ControlParameter("ControlRange", false, "Control Range"));
            ControlParams1.Add(new ControlParameter("Setpoint", false, "Setpoint"));
            ControlParams1.Add(new ControlParameter("TagHighAlert", false, "High Alert"));
            ControlParams1.Add(new ControlParameter("TagLowAlert", false, "Low Alert"));
            ControlParams1.Add(new ControlParameter("TagPumpTimeout", false, "PumpTimeout"));
            ControlParams1.Add(new ControlParameter("TrasarHighAlert", false, "High Alert"));
            ControlParams1.Add(new ControlParameter("TrasarLowAlert", false, "Low Alert"));
            ControlParams1.Add(new ControlParameter("TrasarPumpTimeout", false, "PumpTimeout"));
            // Only HighAlert, LowAlert and the four failsafe entries further down use the
            // ten-argument form. Each of them passes four nulls and then the boolean pattern true,
            // false, true.
            ControlParams1.Add(new ControlParameter("HighAlert", true, "High Alert", null, null, null, null, true, false, true));
            ControlParams1.Add(new ControlParameter("LowAlert", true, "Low Alert", null, null, null, null, true, false, true));
            ControlParams1.Add(new ControlParameter("PumpTimeout", false, "PumpTimeout"));
            ControlParams1.Add(new ControlParameter("AddManualControl", false, "Manual Control"));
            ControlParams1.Add(new ControlParameter("AddSlave", false, "Slave"));
            ControlParams1.Add(new ControlParameter("PreBleed", false, "PreBleed"));
            ControlParams1.Add(new ControlParameter("LockoutDuring", false, "LockoutDuring"));
            ControlParams1.Add(new ControlParameter("LockoutAfterBlowdown", false, "LockoutAfterBlowdown"));
            ControlParams1.Add(new ControlParameter("ScheduleOccurence", false, "Schedule Occurrence"));
            ControlParams1.Add(new ControlParameter("SlugFeedSettings", false, "Slug Feed Settings"));
            ControlParams1.Add(new ControlParameter("SlugDosageSettings", false, "Slug Dose Settings"));
            ControlParams1.Add(new ControlParameter("BioReporter", false, "BioReporter"));
            ControlParams1.Add(new ControlParameter("Timer", false, "Timer"));
            ControlParams1.Add(new ControlParameter("PreBleedSetPoint", false, "PreBleedSetPoint"));
            // A fourth argument of "min" is given to exactly five entries: PreBleedMinutes,
            // FeedLockout, SlugPreBleedMinutes, SlugLockoutBlowdownAfterFeed, and their
            // counterparts in the second list. Every other entry omits it.
            ControlParams1.Add(new ControlParameter("PreBleedMinutes", false, "PreBleedMinutes", "min"));
            ControlParams1.Add(new ControlParameter("FeedLockout", false, "FeedLockout", "min"));
            ControlParams1.Add(new ControlParameter("SlugPostFeedDurationFixedRadio", false, "SlugPostFeedDurationFixedRadio"));
            ControlParams1.Add(new ControlParameter("SlugPostFeedDurationTargetRadio", false, "SlugPostFeedDurationTargetRadio"));
            ControlParams1.Add(new ControlParameter("SlugPostFeedDuration", false, "SlugPostFeedDuration"));
            ControlParams1.Add(new ControlParameter("SlugPostFeedORPLevel", false, "SlugPostFeedORPLevel"));
            ControlParams1.Add(new ControlParameter("PreBleedMaxTime", false, "PreBleedMaxTime"));
            ControlParams1.Add(new ControlParameter("SlugFeedDurationFixedRadio", false, "SlugFeedDurationFixedRadio"));
            ControlParams1.Add(new ControlParameter("SlugFeedDurationTargetRadio", false, "SlugFeedDurationTargetRadio"));
            ControlParams1.Add(new ControlParameter("SlugFeedDuration", false, "SlugFeedDuration"));
            ControlParams1.Add(new ControlParameter("PostFeedMinutes", false, "PostFeedMinutes"));
            ControlParams1.Add(new ControlParameter("SlugFeedORPLevel", false, "PostFeedORPLevel"));
            ControlParams1.Add(new ControlParameter("SlugMinimumExpectedORPIncreaseAfterSlugFeed", false, "SlugMinimumExpectedORPIncreaseAfterSlugFeed"));
            ControlParams1.Add(new ControlParameter("MaximumAllowedTimeForORPIncreaseAfterSlugFeed", false, "MaximumAllowedTimeForORPIncreaseAfterSlugFeed"));
            ControlParams1.Add(new ControlParameter("SamplePoint", false, "Sample Point"));
            ControlParams1.Add(new ControlParameter("HighFailsafe", false, "High Failsafe"));
            ControlParams1.Add(new ControlParameter("LowFailsafe", false, "Low Failsafe"));
            ControlParams1.Add(new ControlParameter("SlugPreBleed", false, "SlugPreBleed"));
            ControlParams1.Add(new ControlParameter("SlugPreBleedSetPoint", false, "SlugPreBleedSetPoint"));
            ControlParams1.Add(new ControlParameter("SlugPreBleedMinutes", false, "SlugPreBleedMinutes", "min"));
            ControlParams1.Add(new ControlParameter("SlugLockoutBlowdownDuringFeed", false, "SlugLockoutBlowdownDuringFeed"));
            ControlParams1.Add(new ControlParameter("SlugLockoutBlowdownAfterFeed", false, "SlugLockoutBlowdownAfterFeed", "min"));
            // Relay2, ControlRange2, Setpoint2 and PumpTimeout2 reuse the display labels of Relay,
            // ControlRange, Setpoint and PumpTimeout. Only the trailing "2" in the identifier
            // tells each pair apart.
            ControlParams1.Add(new ControlParameter("Relay2", false, "Relay"));
            ControlParams1.Add(new ControlParameter("ControlRange2", false, "Control Range"));
            ControlParams1.Add(new ControlParameter("Setpoint2", false, "Setpoint"));
            ControlParams1.Add(new ControlParameter("PumpTimeout2", false, "PumpTimeout"));
            // These four failsafe entries differ from HighAlert and LowAlert only in the second
            // argument, which is false here and true there, while the trailing booleans are the
            // same.
            ControlParams1.Add(new ControlParameter("TrasarHighFailsafe", false, "TrasarHighFailsafe", null, null, null, null, true, false, true));
            ControlParams1.Add(new ControlParameter("TrasarLowFailsafe", false, "TrasarLowFailsafe", null, null, null, null, true, false, true));
            ControlParams1.Add(new ControlParameter("TagHighFailsafe", false, "TagHighFailsafe", null, null, null, null, true, false, true));
            ControlParams1.Add(new ControlParameter("TagLowFailsafe", false, "TagLowFailsafe", null, null, null, null, true, false, true));
            ControlParams1.Add(new ControlParameter("SlugFeedDurationMaintainRadio", false, "SlugFeedDurationMaintainRadio"));
            ControlParams1.Add(new ControlParameter("SlugPostFeedModeMaintainRadio", false, "SlugPostFeedModeMaintainRadio"));
            ControlParams1.Add(new ControlParameter("SystemVolume", false, "System Volume"));
            ControlParams1.Add(new ControlParameter("ProductDosage", false, "ProductDosage"));
            ControlParams1.Add(new ControlParameter("PumpRate", false, "PumpRate"));
            ControlParams1.Add(new ControlParameter("ProductConcentration", false, "Product Concentration"));
            ControlParams1.Add(new ControlParameter("ProcessStream", false, "Process Stream"));
            ControlParams1.Add(new ControlParameter("ProductStream", false, "Product Stream"));
            ControlParams1.Add(new ControlParameter("RunsForOutput", false, "Runs For Output"));
            ControlParams1.Add(new ControlParameter("ForEvery", false, "For Every"));
            // This entry is the only one that sets the sixth and seventh arguments, passing the
            // strings "0" and "1" after two nulls. It closes the first list at 67 entries.
            ControlParams1.Add(new ControlParameter("FeedNow", false, "Feed Now", null, null, "0", "1"));

            // Built the same way as the first loop type, and with the same On_Off method. Only the
            // identifier and name differ, which makes them the one distinguishing feature between
            // the two channels in the output.
            var ControlLoopType2 = new ControlLoopType()
            {
                ControlLoopTypeId = "AnalogInput",
                ProductDetail = new ControlLoopTypeProduct(),
                ControlLoopTypeName = "AnalogInput",
                ControlMethodName = ControlMethodTypes.On_Off.ToString()
            };

            // A separate list instance that repeats the first list's 67 entries in the same order
            // with the same arguments. A parameter added to or changed in one list must be copied
            // to the other by hand if both channels are to stay identical.
            var ControlParams2 = new List<ControlParameter>();
            ControlParams2.Add(new ControlParameter("ProductName", false, "Product"));
            ControlParams2.Add(new ControlParameter("InputDevice", true, "Input Device"));
            ControlParams2.Add(new ControlParameter("ControlSignal", true, "Control Signal"));
            ControlParams2.Add(new ControlParameter("Relay", false, "Relay"));
            ControlParams2.Add(new ControlParameter("ControlRange", false, "Control Range"));
            ControlParams2.Add(new ControlParameter("Setpoint", false, "Setpoint"));
            ControlParams2.Add(new ControlParameter("TagHighAlert", false, "High Alert"));
            ControlParams2.Add(new ControlParameter("TagLowAlert", false, "Low Alert"));
            ControlParams2.Add(new ControlParameter("TagPumpTimeout", false, "PumpTimeout"));
            ControlParams2.Add(new ControlParameter("TrasarHighAlert", false, "High Alert"));
            ControlParams2.Add(new ControlParameter("TrasarLowAlert", false, "Low Alert"));
            ControlParams2.Add(new ControlParameter("TrasarPumpTimeout", false, "PumpTimeout"));
            // Same ten-argument form as in the first list, with four nulls followed by true,
            // false, true, and the same true second argument as HighAlert there.
            ControlParams2.Add(new ControlParameter("HighAlert", true, "High Alert", null, null, null, null, true, false, true));
            ControlParams2.Add(new ControlParameter("LowAlert", true, "Low Alert", null, null, null, null, true, false, true));
            ControlParams2.Add(new ControlParameter("PumpTimeout", false, "PumpTimeout"));
            ControlParams2.Add(new ControlParameter("AddManualControl", false, "Manual Control"));
            ControlParams2.Add(new ControlParameter("AddSlave", false, "Slave"));
            ControlParams2.Add(new ControlParameter("PreBleed", false, "PreBleed"));
            ControlParams2.Add(new ControlParameter("LockoutDuring", false, "LockoutDuring"));
            ControlParams2.Add(new ControlParameter("LockoutAfterBlowdown", false, "LockoutAfterBlowdown"));
            ControlParams2.Add(new ControlParameter("ScheduleOccurence", false, "Schedule Occurrence"));
            ControlParams2.Add(new ControlParameter("SlugFeedSettings", false, "Slug Feed Settings"));
            ControlParams2.Add(new ControlParameter("SlugDosageSettings", false, "Slug Dose Settings"));
            ControlParams2.Add(new ControlParameter("BioReporter", false, "BioReporter"));
            ControlParams2.Add(new ControlParameter("Timer", false, "Timer"));
            ControlParams2.Add(new ControlParameter("PreBleedSetPoint", false, "PreBleedSetPoint"));
            ControlParams2.Add(new ControlParameter("PreBleedMinutes", false, "PreBleedMinutes", "min"));
            ControlParams2.Add(new ControlParameter("FeedLockout", false, "FeedLockout", "min"));
            ControlParams2.Add(new ControlParameter("SlugPostFeedDurationFixedRadio", false, "SlugPostFeedDurationFixedRadio"));
            ControlParams2.Add(new ControlParameter("SlugPostFeedDurationTargetRadio", false, "SlugPostFeedDurationTargetRadio"));
            ControlParams2.Add(new ControlParameter("SlugPostFeedDuration", false, "SlugPostFeedDuration"));
            ControlParams2.Add(new ControlParameter("SlugPostFeedORPLevel", false, "SlugPostFeedORPLevel"));
            ControlParams2.Add(new ControlParameter("PreBleedMaxTime", false, "PreBleedMaxTime"));
            ControlParams2.Add(new ControlParameter("SlugFeedDurationFixedRadio", false, "SlugFeedDurationFixedRadio"));
            ControlParams2.Add(new ControlParameter("SlugFeedDurationTargetRadio", false, "SlugFeedDurationTargetRadio"));
            ControlParams2.Add(new ControlParameter("SlugFeedDuration", false, "SlugFeedDuration"));
            ControlParams2.Add(new ControlParameter("PostFeedMinutes", false, "PostFeedMinutes"));
            ControlParams2.Add(new ControlParameter("SlugFeedORPLevel", false, "PostFeedORPLevel"));
            ControlParams2.Add(new ControlParameter("SlugMinimumExpectedORPIncreaseAfterSlugFeed", false, "SlugMinimumExpectedORPIncreaseAfterSlugFeed"));
            ControlParams2.Add(new ControlParameter("MaximumAllowedTimeForORPIncreaseAfterSlugFeed", false, "MaximumAllowedTimeForORPIncreaseAfterSlugFeed"));
            ControlParams2.Add(new ControlParameter("SamplePoint", false, "Sample Point"));
            ControlParams2.Add(new ControlParameter("HighFailsafe", false, "High Failsafe"));
            ControlParams2.Add(new ControlParameter("LowFailsafe", false, "Low Failsafe"));
            ControlParams2.Add(new ControlParameter("SlugPreBleed", false, "SlugPreBleed"));
            ControlParams2.Add(new ControlParameter("SlugPreBleedSetPoint", false, "SlugPreBleedSetPoint"));
            ControlParams2.Add(new ControlParameter("SlugPreBleedMinutes", false, "SlugPreBleedMinutes", "min"));
            ControlParams2.Add(new ControlParameter("SlugLockoutBlowdownDuringFeed", false, "SlugLockoutBlowdownDuringFeed"));
            ControlParams2.Add(new ControlParameter("SlugLockoutBlowdownAfterFeed", false, "SlugLockoutBlowdownAfterFeed", "min"));
            ControlParams2.Add(new ControlParameter("Relay2", false, "Relay"));
            ControlParams2.Add(new ControlParameter("ControlRange2", false, "Control Range"));
            ControlParams2.Add(new ControlParameter("Setpoint2", false, "Setpoint"));
            ControlParams2.Add(new ControlParameter("PumpTimeout2", false, "PumpTimeout"));
            // Mirrors the first list's failsafe block: second argument false and trailing true,
            // false, true, unlike HighAlert and LowAlert above, which pass true as the second
            // argument.
            ControlParams2.Add(new ControlParameter("TrasarHighFailsafe", false, "TrasarHighFailsafe", null, null, null, null, true, false, true));
            ControlParams2.Add(new ControlParameter("TrasarLowFailsafe", false, "TrasarLowFailsafe", null, null, null, null, true, false, true));
            ControlParams2.Add(new ControlParameter("TagHighFailsafe", false, "TagHighFailsafe", null, null, null, null, true, false, true));
            ControlParams2.Add(new ControlParameter("TagLowFailsafe", false, "TagLowFailsafe", null, null, null, null, true, false, true));
            ControlParams2.Add(new ControlParameter("SlugFeedDurationMaintainRadio", false, "SlugFeedDurationMaintainRadio"));
            ControlParams2.Add(new ControlParameter("SlugPostFeedModeMaintainRadio", false, "SlugPostFeedModeMaintainRadio"));
            ControlParams2.Add(new ControlParameter("SystemVolume", false, "System Volume"));
            ControlParams2.Add(new ControlParameter("ProductDosage", false, "ProductDosage"));
            ControlParams2.Add(new ControlParameter("PumpRate", false, "PumpRate"));
            ControlParams2.Add(new ControlParameter("ProductConcentration", false, "Product Concentration"));
            ControlParams2.Add(new ControlParameter("ProcessStream", false, "Process Stream"));
            ControlParams2.Add(new ControlParameter("ProductStream", false, "Product Stream"));
            ControlParams2.Add(new ControlParameter("RunsForOutput", false, "Runs For Output"));
            ControlParams2.Add(new ControlParameter("ForEvery", false, "For Every"));
            // Closes the second list at 67 entries. As in the first list, this is the only entry
            // that sets the sixth and seventh arguments, to "0" and "1".
            ControlParams2.Add(new ControlParameter("FeedNow", false, "Feed Now", null, null, "0", "1"));

            // Channel order follows Add order, because List keeps items in insertion order. The
            // Modbus loop is added first and the AnalogInput loop second.
            var Channels = new List<ControlLoopSetting>();

            // Each channel pairs a loop type with its own parameter list and repeats the On_Off
            // method string already set on the loop type. The two calls differ only in which type
            // and list they pass.
            Channels.Add(new ControlLoopSetting(ControlLoopType, ControlMethodTypes.On_Off.ToString(), ControlParams1));
            Channels.Add(new ControlLoopSetting(ControlLoopType2, ControlMethodTypes.On_Off.ToString(), ControlParams2));

            // SerializeObject is called without settings, so Json.NET uses its defaults and writes
            // the object graph without indentation. The shape of the result follows whatever
            // public members ControllerConfiguration, ControlLoopSetting and ControlParameter
            // expose. The literals 1, "APT" and "NXC" are passed straight into the configuration's
            // constructor.
            return JsonConvert.SerializeObject(new ControllerConfiguration(1, "APT", "NXC", Channels));
        }
    }
}
