/*
 * Tracks a fragmented group by GUID: the expected fragment count and the fragment names received
 * so far, in a list created empty.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Storage
{
    public class Fragments
    {
        public DateTime ts { get; set; }
        public Guid groupGuid { get; set; }
        public Int32 fragmentCount { get; set; }
        public List<String> receivedFragments { get; set; }

        public Fragments() => receivedFragments = new List<String>();
    }
}
