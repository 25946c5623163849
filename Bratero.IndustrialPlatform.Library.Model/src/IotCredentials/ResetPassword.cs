/*
 * Input for a password reset. Both UserName and Password are marked Required.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class ResetPassword
    {
        [Required]
        public string UserName { get; set; }

        [Required]
        public string Password { get; set; }
    }
}
