/*
 * Generic wrapper that pairs a payload of type T with an integer status and error text.
 */
namespace Bratero.IndustrialPlatform.Library.Model.IotCredentials
{
    public class CredResponse<T>
    {
        public T Data { get; set; }

        public int Status { get; set; }

        public string Error { get; set; }
    }
}
