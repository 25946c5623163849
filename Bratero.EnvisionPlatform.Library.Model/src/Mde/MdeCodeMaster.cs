namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    using System;

    using Bratero.EnvisionPlatform.Library.Entity.Mde;

    /// <summary>
    /// Entity for MdeCodeMaster
    /// </summary>
    public class MdeCodeMaster : MdeCodeMasterEntity
    {
        /// <summary>
        /// Gets the code with the description
        /// </summary>
        public string CodeNameDescription 
        {
            // Built on each read from the base fields, so it always matches the current CodeName
            // and Description.
            get
            {
                // A null, empty or whitespace-only description gives the bare code name, for
                // example "PH"; otherwise "PH - Acidity". A null code name with a description
                // gives " - Acidity".
                return string.IsNullOrWhiteSpace(base.Description) ? base.CodeName : base.CodeName + " - " + base.Description;
            }
        }

        /// <summary>
        /// To instantiate entity
        /// </summary>
        /// <param name="codeId">
        /// Id of the Code
        /// </param>
        /// <param name="codeName">
        /// The Code Name
        /// </param>
        /// <param name="description">
        /// The Description
        /// </param>
        /// <param name="defaultMessage">
        /// The Default Message
        /// </param>
        /// <param name="isEnabled">
        /// Flag to get whether it is enabled or not
        /// </param>
        /// <param name="createdOn">
        /// The Created On
        /// </param>
        /// <param name="createdBy">
        /// The Created By
        /// </param>
        /// <param name="modifiedBy">
        /// The Modified By
        /// </param>
        /// <param name="modifiedOn">
        /// The Modified On date
        /// </param>
        public MdeCodeMaster(
            int codeId,
            string codeName,
            string description,
            string defaultMessage,
            bool isEnabled,
            DateTime createdOn,
            int createdBy,
            int modifiedBy,
            DateTime modifiedOn) : base(
            codeId,
            codeName,
            description,
            defaultMessage,
            isEnabled,
            createdOn,
            createdBy,
            modifiedBy,
            modifiedOn)
        {
        }
    }
}
