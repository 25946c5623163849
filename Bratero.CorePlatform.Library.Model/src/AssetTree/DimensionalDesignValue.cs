/*
 * One selectable design value: a number, its display text and a selection flag.
 */
namespace Bratero.CorePlatform.Library.Model.AssetTree
{
    public class DimensionalDesignValue
    {
        public double Value { get; set; }
        public string Text { get; set; }
        public bool Selected { get; set; }
    }
}
