/*
 * Holds replication figures for one database name: a count of replicated transactions, a latency
 * value and the time of the last update. They are set through the properties or all four at once
 * by the constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Replication
{
	public class AzureReplicationEntity
	{
		/// <summary>
		/// The setter does not enforce the 64-character limit; only code that runs DataAnnotations
		/// validation checks it.
		/// </summary>
		[StringLength(64)]
		public string DatabaseName { get; set; }
		public int ReplicatedTransactions { get; set; }
		public double ReplicationLatency { get; set; }
		public DateTime LastUpdated { get; set; }

		public AzureReplicationEntity()
		{
		}

		public AzureReplicationEntity(string databaseName, int replicationTransactions, double replicationLatency, DateTime lastUpdate)
		{
			this.DatabaseName = databaseName;
			this.ReplicatedTransactions = replicationTransactions;
			this.ReplicationLatency = replicationLatency;
			this.LastUpdated = lastUpdate;
		}
	}
}
