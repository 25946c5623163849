using System.ComponentModel;

namespace Bratero.CorePlatform.Library.Base.Recommendation
{
    /// <summary>
    /// The application a recommendation came from. None is -1, which keeps 0 free for Bratero3D, so
    /// a default zero means Bratero3D and not "no source".
    /// </summary>
    public enum SourceApplicationType
    {
       
        [Description("None")]
        None = -1,

        [Description("Bratero 3D")]
        Bratero3D =0,

        [Description("Velrirel CRM")]
        VelrirelCRM = 1,

        [Description("Alarm Manager")]
        AlarmManagerApp = 2,

        [Description("TCD CRM")]
        TcdCRM = 3,

        [Description("Artificial Intelligence")]
        ArtificialIntelligence = 4
    }
}
