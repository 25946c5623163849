namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// Positions of the named parameters in a control loop's parameter list (the configurator
    /// templates list every loop's parameters in this layout). The positions without a name here
    /// are read by number: 2 control method, 3 relay, 13 input device, 21 slug feed, 28/30 bleach
    /// enable/duration, 33/35 rinse enable/duration, 43/45 dry enable/duration, 55 minimum
    /// set point feeder limit, 56 weekly/daily repeat, 57 start on Saturday for timed every week.
    /// </summary>
    public enum ControlParameterForHeroController
    {
        ProductLabel = 0,
        Setpoint = 1,
        SetpointHyst = 4,
        HighAlert = 5,
        LowAlert = 6,
        HighFailsafe = 7,
        LowFailsafe = 8,
        TrasarSetpointHyst = 9,
        TrasarHighFailsafe = 10,
        ProportionalFactorOutput = 11,
        ProportionalFactorDropRate = 12,
        ExtensionInput = 14,
        TimerProductLabel = 15,
        TimerSchedule = 16,
        TimerZone = 17,
        CheckTimerZone = 18,
        SlugFeedIntervalEnable = 19,
        SlugFeedInterval = 20,
        SlugFeedTime = 22,
        SlugDosageSetpoint = 23,
        GallonSlugFeedTimeEnable = 24,
        IsFeedNow = 25,
        Sun = 26,
        Mon = 27,
        SundayEnable = 29,
        WeeklyDailyStartDate = 31,
        WeeklyDailyEndDate = 32,
        DaysBetweenFirstTimerDay = 34,
        DaysBetweenLastTimerDay = 36,
        StartOnSundayForTimedEveryWeek = 37,
        StartOnMondayForTimedEveryWeek = 38,
        MaxSetPointFeederLimit = 39
    }

    /// <summary>
    /// Positions of the alert and alkalinity limits in an NGC controller's inhibitor loop
    /// parameters (same layout as <see cref="ControlParameterForHeroController"/>).
    /// </summary>
    public enum ControlParameterForNgcControllerInhibitorControlLoop
    {
        AlertHigh = 5,
        AlertLow = 6,
        AlkalinityMax = 40,
        AlkalinityMin = 41
    }
}
