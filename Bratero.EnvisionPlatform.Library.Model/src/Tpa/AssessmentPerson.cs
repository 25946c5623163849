using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using System.ComponentModel.DataAnnotations;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    /// <summary>
    /// Contact details of a person on the assessment; each field is conflict-tracked with a length
    /// limit.
    /// </summary>
    public class AssessmentPerson
    {
        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        [StringLength( 30 )]
        public SimpleConflictValue<string> FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        [StringLength( 30 )]
        public SimpleConflictValue<string> LastName { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        [StringLength( 30 )]
        public SimpleConflictValue<string> Title { get; set; }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        [StringLength( 20 )]
        public SimpleConflictValue<string> PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        [StringLength( 254 )]
        public SimpleConflictValue<string> Email { get; set; }

        #region Initialization
        /// <summary>
        /// Fills only the missing values, so existing data survives repeated calls.
        /// </summary>
        public AssessmentPerson Init()
        {
            FirstName = FirstName ?? new SimpleConflictValue<string>();
            LastName = LastName ?? new SimpleConflictValue<string>();
            Title = Title ?? new SimpleConflictValue<string>();
            PhoneNumber = PhoneNumber ?? new SimpleConflictValue<string>();
            Email = Email ?? new SimpleConflictValue<string>();

            return this;
        }
        #endregion
    }
}
