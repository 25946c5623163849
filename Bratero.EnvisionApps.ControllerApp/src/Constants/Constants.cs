/*
 * Duration unit names and inclusive upper limits that TimeDurationValidationBehavior compares
 * entered text against.
 */
namespace Bratero.EnvisionApps.ControllerApp.Constants
{
    static class Constants
    {
        public const string Hours = "Hours";
        public const string Minutes = "Minutes";

        public const uint Hours_Validation_Max_Limit = 23;
        public const uint Minutes_Validation_Max_Limit = 59;
    }
}
