/*
 * Holds the string keys, captions and a few numeric values shared by the lite configurator models.
 * The first group pairs each key with a DescriptionAttribute caption that can be read back through
 * reflection. The rest are bare values, matched as exact strings. Every member is const, so its
 * value is copied into each compiled caller, and changing one means rebuilding those callers.
 */
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
  public class Constants
  {

    /// <summary>
    /// The caption is display text only; string comparisons see the constant's value, so editing a
    /// caption leaves matching unchanged, while editing a value does not.
    /// </summary>
    [Description("Input Device")]
    public const string InputDevice = "InputDevice";

    [Description("Control Signal")]
    public const string ControlSignal = "ControlSignal";

    [Description("Control Range")]
    public const string ControlRange = "ControlRange";

    [Description("High Alert")]
    public const string HighAlert = "HighAlert";

    [Description("Low Alert")]
    public const string LowAlert = "LowAlert";

    [Description("High Failsafe")]
    public const string HighFailsafe = "HighFailsafe";

    [Description("Low Failsafe")]
    public const string LowFailsafe = "LowFailsafe";

    [Description("Pump Timeout")]
    public const string PumpTimeout = "PumpTimeout";

    [Description("Relay 2")]
    public const string Relay2 = "Relay2";

    [Description("Is One Drum Product")]
    public const string IsOneDrumProduct = "IsOneDrumProduct";

    [Description("Control Method")]
    public const string ControlMethod = "ControlMethod";

    [Description("Control Id")]
    public const string ControlId = "ControlId";

    [Description("Control Id2")]
    public const string ControlId2 = "ControlId2";

    [Description("System Volume")]
    public const string SystemVolume = "SystemVolume";

    [Description("For Every")]
    public const string ForEvery = "ForEvery";
    [Description("Runs For Output")]
    public const string RunsForOutput = "RunsForOutput";

    [Description("Use Pre Bleed")]
    public const string PreBleed = "PreBleed";

    [Description("Pre Bleed Target Cond Level")]
    public const string PreBleedTargetCondLevel = "PreBleedTargetCondLevel";

    [Description("Feed Now")]
    public const string FeedNow = "FeedNow";

    [Description("Slug Feed")]
    public const string SlugFeed = "SlugFeed";
    /// <summary>
    /// The attribute still applies to SlugPostFeedORPLevel despite the blank line between them,
    /// because attributes bind to the next declaration.
    /// </summary>
    [Description("Post Feed Target ORP level")]

    public const string SlugPostFeedORPLevel = "SlugPostFeedORPLevel";

    [Description("Post Feed Minutes")]
    public const string SlugPostFeedDuration = "SlugPostFeedDuration";

    [Description("Slug Feed PreBleed Target Orp")]
    public const string SlugFeedORPLevel = "SlugFeedORPLevel";

    [Description("Slug Feed Duration")]
    public const string SlugFeedDuration = "SlugFeedDuration";

    [Description("Lockout Blowdown During Feed")]
    public const string LockoutDuring = "LockoutDuring";

    [Description("Lockout Blowdown After Feed")]
    public const string LockoutAfterBlowdown = "LockoutAfterBlowdown";

    [Description("Pre Bleed SetPoint Threshold")]
    public const string PreBleedSetPoint = "PreBleedSetPoint";

    [Description("Pre Bleed Timeout Limit")]
    public const string PreBleedMinutes = "PreBleedMinutes";

    [Description("Post Bleed Timeout Limit")]
    public const string FeedLockout = "FeedLockout";

    /// <summary>
    /// Captions from here through SlugLockoutBlowdownAfterFeed repeat those of PreBleed,
    /// PreBleedSetPoint, PreBleedMinutes, LockoutDuring and LockoutAfterBlowdown. Mapping a caption
    /// back to a key is therefore ambiguous, while the keys themselves differ.
    /// </summary>
    [Description("Use Pre Bleed")]
    public const string SlugPreBleed = "SlugPreBleed";

    [Description("Pre Bleed SetPoint Threshold")]
    public const string SlugPreBleedSetPoint = "SlugPreBleedSetPoint";

    [Description("Pre Bleed Timeout Limit")]
    public const string SlugPreBleedMinutes = "SlugPreBleedMinutes";

    [Description("Lockout Blowdown During Feed")]
    public const string SlugLockoutBlowdownDuringFeed = "SlugLockoutBlowdownDuringFeed";

    [Description("Lockout Blowdown After Feed")]
    public const string SlugLockoutBlowdownAfterFeed = "SlugLockoutBlowdownAfterFeed";

    /// <summary>
    /// The caption is the lowercase text that the analogauto constant below holds as its value,
    /// while this constant's own value is AnalogAuto; ordinal comparison treats the two as
    /// different.
    /// </summary>
    [Description("analogauto")]
    public const string AnalogAuto = "AnalogAuto";
    /// <summary>
    /// From here on no member carries a Description, so a caption lookup by attribute finds none
    /// for these.
    /// </summary>
    public const string Cophos = "cophos";
    public const string ControlRange2 = "ControlRange2";
    public const string Time = "Time";
    public const string SI = "SI";
    public const string Second = "second";
    public const string Minute = "minute";
    /// <summary>
    /// Holds lowercase ph, while pH further down holds pH; ordinal comparison sees two distinct
    /// values, so use the one whose spelling matches the text being compared.
    /// </summary>
    public const string Ph = "ph";
    public const string Trsr = "trsr";

    public const string Trasar = "trasar";

    public const string Tag = "tag";
    public const string Setpoint = "Setpoint";
    public const string Setpoint2 = "Setpoint2";
    public const string PumpTimeout2 = "PumpTimeout2";
    public const string Relay = "Relay";
    /// <summary>
    /// Kept as strings so they can be assigned directly to ControlParameter's string-typed MinValue
    /// and MaxValue; any numeric comparison needs parsing first.
    /// </summary>
    public const string MinValue = "-9999999";

    public const string MaxValue = "9999999";
    public const string PIDrc = "PIDrc";
    /// <summary>
    /// Holds Phosphate, not the lowercase cophos held by Cophos above, although the two names
    /// differ only in letter case.
    /// </summary>
    public const string CoPhos = "Phosphate";
    public const string NoProduct = "No-Product";

    public const string Success = "Success";

    public const string Timer = "Timer";
    public const string DailyIntervalTimer = "DailyIntervalTimer";

    public const string NotifyIfInterrupted = "NotifyIfInterrupted";
    public const string SlugFeedInput = "SlugFeedInput";

    public const string Inhibitor = "Inhibitor";

    public const string OxBio = "Ox-Bio";

    public const string SlugFeedDurationMaintainRadio = "SlugFeedDurationMaintainRadio";

    public const string SlugFeedDurationTargetRadio = "SlugFeedDurationTargetRadio";
    public const string SlugFeedDurationFixedRadio = "SlugFeedDurationFixedRadio";

    public const string SlugPostFeedModeMaintainRadio = "SlugPostFeedModeMaintainRadio";
    public const string SlugPostFeedDurationTargetRadio = "SlugPostFeedDurationTargetRadio";
    public const string SlugPostFeedDurationFixedRadio = "SlugPostFeedDurationFixedRadio";

    /// <summary>
    /// Stored as text, so matching needs an equal string rather than a numeric comparison.
    /// </summary>
    public const string ModelNumber = "8000";

    public const string i_mba = "i_mba";

    public const string CcPhosh = "cc_phosh";

    /// <summary>
    /// Its value is cc_phosl, which differs from CcPhosh's cc_phosh only in the last letter.
    /// </summary>
    public const string CcPhosh1 = "cc_phosl";

    public const string Wt_effph = "wt_effph";

    public const string Wt_infph = "wt_infph";

    public const string i_ph1 = "i_ph1";

    public const string i_ph2 = "i_ph2";
    public const string Ma = "ma";

    public const string Mba = "mba";

    public const string Analog = "analog";

    public const string Auto = "auto";
    public const string analogauto = "analogauto";
    public const string Manual = "manual";

    public const string AnalogManual = "AnalogManual";

    /// <summary>
    /// relayauto and RelayAuto below differ only in case, like analogauto and AnalogAuto, and an
    /// ordinal comparison keeps them distinct.
    /// </summary>
    public const string relayauto = "relayauto";

    public const string RelayAuto = "RelayAuto";

    public const string RelayManualOn = "RelayManualOn";

    public const string RelayManualOff = "RelayManualOff";

    public const string On = "on";

    public const string Off = "off";

    public const string Cc_Scs = "cc_scs";

    public const string A_lfesf = "a_lfesf";

    public const string A_lfisf = "a_lfisf";

    public const string Effl = "effl";

    public const string Infl = "infl";

    public const string TagHighAlert = "TagHighAlert";

    public const string TagLowAlert = "TagLowAlert";

    public const string TrasarHighAlert = "TrasarHighAlert";

    public const string TrasarLowAlert = "TrasarLowAlert";

    public const string Monitor = "Monitor";

    public const string MaximumAllowedTimeForORPIncreaseAfterSlugFeed = "MaximumAllowedTimeForORPIncreaseAfterSlugFeed";

    public const string Product = "Product";

    public const string Slug = "Slug";

    public const string Measure = "Measure";

    public const string Name = "name";

    public const string Time_lim = "time_lim";

    public const string Range = "Range";

    /// <summary>
    /// The short lowercase keys from here through slloorp are compared verbatim, so their spelling,
    /// not the constant name, is what a lookup must match.
    /// </summary>
    public const string pblo = "pblo";

    public const string pbcond = "pbcond";

    public const string pbduration = "pbduration";

    public const string pbfeedlo = "pbfeedlo";

    public const string slfeedm = "slfeedm";

    public const string duration1 = "duration1";

    public const string slfdorp = "slfdorp";

    public const string tbminrise = "tbminrise";

    public const string pbpostlo = "pbpostlo";

    public const string slpostlom = "slpostlom";

    public const string postduration = "postduration";

    public const string slloorp = "slloorp";

    public const string pH = "pH";

    public const double mFactor = 26.0575;

    public const string Default = "Default";

    public const string NoManual = "no manual";
    public const string BleedAndFeed = "bleedandfeed";

    /// <summary>
    /// These values include spaces and capitals, such as Cooling Water, so they match only text
    /// with identical spacing and case under ordinal comparison.
    /// </summary>
    public const string CoolingWater = "Cooling Water";

    public const string Boiler = "Boiler";

    public const string Membrane = "Membrane";

    public const string WasteWater = "Waste Water";

    public const string RDM = "RDM";

    public const string Sugar = "Sugar";

    public const string WaterSaver = "Water Saver";

    public const string APT = "APT";

    public const string Caster = "Caster";

    public const string AmineUnit = "Amine Unit";

    public const string Invalid = "Invalid";

    /// <summary>
    /// The only int member; all other members are strings apart from the double mFactor.
    /// </summary>
    public const int Int1 = 60;
  }

}
