/*
 * Lists email recipient kinds; To is 0, so an unset value means To.
 */
namespace Bratero.CorePlatform.Library.Base.WaterServices;

public enum EmailRecipientType
{
    To,
    Cc,
    Bcc
}
