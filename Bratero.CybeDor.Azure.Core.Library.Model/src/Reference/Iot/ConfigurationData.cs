/*
 * Generic holder that pairs a ConfigValue and a UserValue of one type with created and modified
 * times and a nullable UserId; the end node settings compare the two values and read UserId.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Model.Reference.Iot
{
    using System;

    public class ConfigurationData<T>
    {
        public const double DataProcessingDaysLimit = 2d;

        public T ConfigValue { get; set; }

        public T UserValue { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime ModifiedDate { get; set; }

        public long? UserId { get; set; }
    }
}
