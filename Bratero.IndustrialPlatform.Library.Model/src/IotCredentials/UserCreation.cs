/*
 * Sign-up input. UserName, Password and EmailAddress are all marked Required for validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class UserCreation
    {
        [Required]
        public string UserName { get; set; }

        [Required]
        public string Password { get; set; }

        [Required]
        public string EmailAddress { get; set; }
    }
}
