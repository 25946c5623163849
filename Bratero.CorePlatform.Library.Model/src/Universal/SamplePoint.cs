using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class SamplePoint
    {
        public List<SampleData> SamplePointData { get; set; }

        /// <summary>
        /// Starts empty so sample data can be added without a null check.
        /// </summary>
        public SamplePoint()
        {
            SamplePointData = new List<SampleData>();
        }
    }
}
