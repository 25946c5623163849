namespace Bratero.EnvisionPlatform.Library.Model.Foundation
{
    /// <summary>
    ///  Features of the user
    /// </summary>
    public enum UserFeatures
    {
        /// <summary>
        /// ise is lite configurator Feature
        /// </summary>
        LiteConfigurator_All = 0,

        /// <summary>
        /// Users is Lite config Feature for Obc Controller
        /// </summary>
        LiteConfigurator_OBC,

        /// <summary>
        /// Users is Lite config Feature for NGC Controller
        /// </summary>
        LiteConfigurator_NGC,

        /// <summary>
        /// Users is Lite Config Feature For NXC Controller
        /// </summary>
        LiteConfigurator_NXC,

        /// <summary>
        /// Users is Lite Config Feature For Cassady Controller
        /// </summary>
        LiteConfigurator_Cassady
    }
}
