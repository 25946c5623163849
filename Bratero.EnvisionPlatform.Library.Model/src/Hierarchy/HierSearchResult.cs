/*
 * Search hit that pairs a hierarchy level and id with a display label. The write-only Identifier
 * sets level and id together from one string.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Hierarchy
{
    /// <summary>
    /// Identifier to allow presentation and forward to destination page
    /// </summary>
    public class HierSearchResult
    {
        public int Id { get; set; }
        public int Level { get; set; }
        public string Label { get; set; }

        public string Identifier
        {
            // Splits at the first comma: "3,1042" gives Level 3 and Id 1042 and leaves Label
            // unchanged. A string without a comma makes Substring throw, and a non-numeric part
            // makes int.Parse throw FormatException.
            set
            {
                var commaPos = value.IndexOf(',');
                this.Level = int.Parse(value.Substring(0, commaPos));
                this.Id = int.Parse(value.Substring(commaPos + 1));
            }
        }

        public HierSearchResult() { }

        public HierSearchResult(int id, int level, string label)
        {
            this.Id = id;
            this.Level = level;
            this.Label = label;
        }
    }
}
