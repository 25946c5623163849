/*
 * Wraps a result of type T with a numeric status and an optional error text.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class ConnectivityResponse<T>
    {
        public T? Data { get; set; }
        public int Status { get; set; }
        public string? Error { get; set; }

    }
}
