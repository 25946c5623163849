/*
 * Bundles one raw record under a Guid key: a single project entity and a sequence of its financial
 * entities.
 */
using System;
using System.Collections.Generic;
using Bratero.IndustrialPlatform.Library.Entity.WaterServices.FinancialImpact;

namespace Bratero.IndustrialPlatform.Library.Model.Ingestion
{
    public class FiRawData
    {
        public Guid Id { get; set; }

        public FiIngestionProjectEntity ProjectProperties { get; set; }

        public IEnumerable<FiIngestionProjectFinancialEntity> ProjectFinancials { get; set; }
    }
}
