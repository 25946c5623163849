namespace Bratero.IndustrialPlatform.Library.Entity.Event
{
    /// <summary>
    /// Descriptive details of a heat exchanger. Each reference is an id/name pair and may be null.
    /// </summary>
    public class HeatExchangerDetailsEntity
    {
        /// <summary>
        /// Site
        /// </summary>
        public ReferenceDataEntity? Site { get; set; }

        /// <summary>
        /// CoolingTower
        /// </summary>
        public ReferenceDataEntity? CoolingTower { get; set; }

        /// <summary>
        /// Exchanger
        /// </summary>
        public ReferenceDataEntity? Exchanger { get; set; }

        /// <summary>
        /// Exchanger type
        /// </summary>
        public ReferenceDataEntity? ExchangerType { get; set; }

        /// <summary>
        /// Metallurgy
        /// </summary>
        public string? Metallurgy { get; set; }

        /// <summary>
        /// Parameterless constructor. All references and Metallurgy start as null.
        /// </summary>
        public HeatExchangerDetailsEntity()
        {
        }
    }


    /// <summary>
    /// Generic id and name pair for reference lists. Id starts at 0 and Name starts as null.
    /// </summary>
    public class ReferenceDataEntity
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string? Name { get; set; }

        public ReferenceDataEntity()
        {
        }
    }
}
