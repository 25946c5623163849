/*
 * Model form of the remapping entity: one change from an old sold-to/ship-to pair to a new pair,
 * with its creation time. The constructor sets the entity's properties directly instead of calling
 * a base constructor.
 */
using Bratero.CorePlatform.Library.Entity.Graph;
using System;

namespace Bratero.CorePlatform.Library.Model.Graph
{
	public class DataSourceRemapping: DataSourceRemappingEntity
	{
		public DataSourceRemapping()
		{
		}

		public DataSourceRemapping(int dataSourceRemappingId, string oldSoldTo, string oldShipTo, string newSoldTo, string newShipTo, DateTime createdOn)
		{
			DataSourceRemappingId = dataSourceRemappingId;
			OldSoldTo = oldSoldTo;
			OldShipTo = oldShipTo;
			NewSoldTo = newSoldTo;
			NewShipTo = newShipTo;
			CreatedOn = createdOn;
		}
	}
}
