/*
 * Splitter parameters with no settings, only an empty public constructor.
 */
namespace Bratero.Modeling.UnitOperation.Splitter
{
    public class SplitterParameters
    {
        public SplitterParameters()
        {

        }
    }
}
