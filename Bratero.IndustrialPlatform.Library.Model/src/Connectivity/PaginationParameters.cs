/*
 * Paging input that never holds a non-positive value. It defaults to page 1 with 10 items per
 * page.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class PaginationParameters
    {
        private int _pageSize = 10;
        private int _pageNumber = 1;

        public int PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                // Zero or a negative size falls back to 10, so setting -5 gives 10.
                _pageSize = value > 0 ? value : 10;
            }
        }

        public int PageNumber
        {
            get { return _pageNumber; }
            // A page number of 0 or -3 becomes 1, so paging starts at one.
            set { _pageNumber = value > 0 ? value : 1; }
        }
    }
}
