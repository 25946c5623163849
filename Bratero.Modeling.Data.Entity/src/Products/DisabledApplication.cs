/*
 * Holds an optional date for each of three applications, PRO, Configurator and TLA, and treats two
 * instances as equal when all three dates match.
 */
namespace Bratero.Modeling.Data.Entity.Products
{
    using System;

    public class DisabledApplication
    {
        public DateTime? PRO { get; set; }
        public DateTime? Configurator { get; set; }
        public DateTime? TLA { get; set; }

        public DisabledApplication()
        {
        }

        public DisabledApplication(DateTime? pro, DateTime? configurator, DateTime? tla)
        {
            this.PRO = pro;
            this.Configurator = configurator;
            this.TLA = tla;
        }

        /// <summary>
        /// The hash is fixed at 19, so all instances share one bucket and Equals alone separates
        /// them.
        /// </summary>
        public override int GetHashCode()
        {
            return 19;
        }

        public override bool Equals(object obj)
        {
            DisabledApplication deactivatedApplication = obj as DisabledApplication;

            // Lifted == on DateTime? treats two nulls as equal.
            return deactivatedApplication != null &&
                this.PRO == deactivatedApplication.PRO &&
                this.Configurator == deactivatedApplication.Configurator &&
                this.TLA == deactivatedApplication.TLA;
        }
    }
}
