/*
 * Exposes the replication entity as a model type, forwarding both the parameterless constructor
 * and the database, transactions, latency and last-call constructor to the base entity unchanged.
 */
using System;
using Bratero.CybeDor.Azure.Core.Library.Entity.Replication;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Replication
{
    public class AzureReplication : AzureReplicationEntity
    {
        public AzureReplication()
            : base()
        {

        }
        public AzureReplication(string databaseName,int transactions,double latency,DateTime dataLastCall) : base(databaseName,transactions,latency,dataLastCall)
        {

        }
    }
}
