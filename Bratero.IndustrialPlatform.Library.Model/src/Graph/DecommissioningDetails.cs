 /*
  * Gathers what a decommissioning notice needs: account and site names, effective date, reason,
  * the devices being removed, and optional To and Cc recipient lists.
  */
 #nullable enable
using Bratero.CorePlatform.Library.Model.Notifications;

namespace Bratero.IndustrialPlatform.Library.Model.Graph;
using Base = Bratero.CorePlatform.Library.Base;

public class DecommissioningDetails
{
    public string AccountName { get; set; } = null!;

    public string AccountNumber { get; set; } = null!;

    public string SitetName { get; set; } = null!;

    public DateTime EffectiveDate { get; set; }

    public Base.Graph.ReasonsforDecommissioning ReasonForDecommissioning { get; set; }

    /// <summary>
    /// Each entry is a DecommissioningDevice; the list is null until assigned.
    /// </summary>
    public List<DecommissioningDevice> DecommissioningLite { get; set; } = null!;

    public List<RecipientInfo>? ToRecipientInfo { get; set; }

    public List<RecipientInfo>? CcRecipientInfo { get; set; }

}
