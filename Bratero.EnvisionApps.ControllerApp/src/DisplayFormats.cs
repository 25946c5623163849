/*
 * Adds a DateTime extension that renders month/day/year with 12-hour time and an AM/PM marker.
 */
using System;
using GalaSoft.MvvmLight;
namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// display formats class
    /// </summary>
    public static class DisplayFormats
    {
        public static string ToBrateroDateTimeFormat(this DateTime dateTime) => dateTime.ToString("MM/dd/yyyy hh:mm tt");
    }
}
