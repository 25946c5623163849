namespace Velrirel.Numerics.SI
{
    /// <summary>
    /// Standard metric (SI) prefixes.
    /// </summary>
    public static class Prefix
    {
        /// <summary>
        /// Yotta = 10E24, Yi = 2E80. Symbol: Y.
        /// </summary>
        public const double yotta = 1e24;

        /// <summary>
        /// Zetta = 10E21, Zi = 2E70. Symbol: Z.
        /// </summary>
        public const double zetta = 1e21;

        /// <summary>
        /// Exa = 10E18, Ei = 2E60. Symbol: E.
        /// </summary>
        public const double exa = 1e18;

        /// <summary>
        /// Peta = 10E15, Pi = 2E50. Symbol: P.
        /// </summary>
        public const double peta = 1e15;

        /// <summary>
        /// Tera = 10E12, Ti = 2E40. Symbol: T.
        /// </summary>
        public const double tera = 1e12;

        /// <summary>
        /// Giga = 10E9, Gi = 2E30. Symbol: G.
        /// </summary>
        public const double giga = 1e9;

        /// <summary>
        /// Mega = 10E6, Mi = 2E20. Symbol: M.
        /// </summary>
        public const double mega = 1e6;

        /// <summary>
        /// Kilo = 10E3, Ki = 2E10. Symbol: k.
        /// </summary>
        public const double kilo = 1e3;

        /// <summary>
        /// Hecto = 10E2. Symbol: h.
        /// </summary>
        public const double hecto = 1e2;

        /// <summary>
        /// Deca = 10E1. Symbol: da.
        /// </summary>
        public const double deca = 1e1;

        /// <summary>
        /// Deci = 10E-1. Symbol d.
        /// </summary>
        public const double deci = 1e-1;

        /// <summary>
        /// Centi = 10E-2. Symbol: c.
        /// </summary>
        public const double centi = 1e-2;

        /// <summary>
        /// Milli = 10E-3. Symbol: m.
        /// </summary>
        public const double milli = 1E-3;

        /// <summary>
        /// Micro = 10E-6. Symbol: μ.
        /// </summary>
        public const double micro = 1e-6;

        /// <summary>
        /// Nano = 10E-9. Symbol: n.
        /// </summary>
        public const double nano = 1e-9;

        /// <summary>
        /// Pico = 10E-12. Symbol: p.
        /// </summary>
        public const double pico = 1e-12;

        /// <summary>
        /// Femto = 10E-15. Symbol: f.
        /// </summary>
        public const double femto = 1e-15;

        /// <summary>
        /// Atto = 10E-18. Symbol: a.
        /// </summary>
        public const double atto = 1e-18;

        /// <summary>
        /// Zepto = 10E-21. Symbol: z.
        /// </summary>
        public const double zepto = 1e-21;

        /// <summary>
        /// Yocto = 10E-24. Symbol: y.
        /// </summary>
        public const double yocto = 1e-24;
    }
}
