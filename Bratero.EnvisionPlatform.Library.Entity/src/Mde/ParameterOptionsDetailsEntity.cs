namespace Bratero.EnvisionPlatform.Library.Entity.Mde
{
    /// <summary>
    /// Entity class to call ParameterOptionDetails SP
    /// </summary>
    public class ParameterOptionsDetailsEntity
    {
        /// <summary>
        /// Gets or sets the option identifier.
        /// </summary>
        /// <value>
        /// The option identifier.
        /// </value>
        public int OptionId { get; set; }

        /// <summary>
        /// Gets or sets the option group identifier.
        /// </summary>
        /// <value>
        /// The option group identifier.
        /// </value>
        public int OptionGroupId { get; set; }

        /// <summary>
        /// Gets or sets the option text.
        /// </summary>
        /// <value>
        /// The option text.
        /// </value>
        public string OptionText { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ParameterOptionsDetailsEntity()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterOptionsDetailsEntity"/> class.
        /// </summary>
        /// <param name="optionGroupId">The option group unique identifier.</param>
        /// <param name="optionId">The option unique identifier.</param>
        /// <param name="optionText">The option text.</param>
        public ParameterOptionsDetailsEntity(int optionGroupId, int optionId, string optionText)
        {
            // The constructor takes the group identifier first, then the option identifier, the
            // reverse of the property order; OptionText may be null.
            OptionGroupId = optionGroupId;
            OptionId = optionId;
            OptionText = optionText;
        }
    }
}
