namespace Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;

using System.ComponentModel;

/// <summary>
/// Stage Type.
/// </summary>
public enum StageType
{
    /// <summary>
    /// Identified(Themes) Stage.
    /// </summary>
    [Description("Identified")]
    Identified = 0,

    /// <summary>
    /// Approved(Projects) Stage.
    /// </summary>
    [Description("Approved")]
    Approved = 1,
    
    /// <summary>
    /// In-Process Projects
    /// </summary>
    [Description("In-Process")]
    InProcess =2,
    
    /// <summary>
    /// Implemented Stage(Projects) Stage.
    /// </summary>
    [Description("Implemented")] 
    Implemented =3,

    /// <summary>
    /// Final Sign Off Stage(Projects) Stage.
    /// </summary>
    [Description("Final Sign Off")]
    FinalSignOff =4
}
