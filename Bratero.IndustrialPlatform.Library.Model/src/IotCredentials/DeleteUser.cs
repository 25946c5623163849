/*
 * Names the user to delete. The lowercase userName is marked Required for validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class DeleteUser
    {
        [Required]
        public string userName { get; set; }
    }
}
