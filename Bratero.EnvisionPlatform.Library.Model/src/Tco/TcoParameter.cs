namespace Bratero.EnvisionPlatform.Library.Model.Tco
{
    /// <summary>
    /// One parameter of a TCO calculator setup: its id, the usage key that gives its dimension and
    /// subunits, its default value and whether it carries a currency.
    /// </summary>
    public class TcoParameter
    {
        public string Id { get; set; }

        public string Label { get; set; }

        public string UsageKey { get; set; }

        public double? DefaultValue { get; set; }

        public bool HasCurrency { get; set; }
    }
}
