/*
 * Wraps a list of OmniAssetDesignProperties; the parameterless constructor leaves that list null,
 * so readers must check before iterating.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Omni
{
    public class OmniAssetDesignSettings
    {
        public List<OmniAssetDesignProperties> OmniAssetDesignProperties { get; set; }

        public OmniAssetDesignSettings ()
        {
        }

        public OmniAssetDesignSettings (List<OmniAssetDesignProperties> omniAssetDesignProperties)
        {
            // Keeps the caller's list reference as given, so later changes to that list show
            // through here.
            this.OmniAssetDesignProperties = omniAssetDesignProperties;
        }
    }
}
