/*
 * Wraps a list of classified receive packets.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Ingestion
{
    public class FordClassifiedRxData
    {
        public List<FordClassifiedRxPacket> RxPk { get; set; }
        /// <summary>
        /// Stores the list reference it is given, and a null argument is kept as null.
        /// </summary>
        public FordClassifiedRxData(List<FordClassifiedRxPacket> rxPktList)
        {
            RxPk = rxPktList;
        }
    }
}
