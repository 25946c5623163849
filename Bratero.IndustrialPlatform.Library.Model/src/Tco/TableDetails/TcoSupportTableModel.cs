/*
 * Holds layout settings for a table: each column's header text, unit symbol, width, line wrapping
 * and alignment, plus table-wide headers, row height, font, a row limit and a parameter column
 * order. Each header property has the same rule. When its resource key is non-empty, it returns
 * the string that TcoResources holds for that key. Otherwise it returns the text last given to its
 * setter. Setting a key therefore overrides any stored text without erasing it.
 */
using Bratero.IndustrialPlatform.Library.Model.Tco.Resources;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Tco.TableDetails
{
    public class TableColumn
    {
        //Backing variable for columnheader 
        private string _columnHeader;

        //getter that checks for a few conditions to return the collumnHeader
        public string ColumnHeader
        {
            // A non-empty key wins even when text was also set. The result is null if the resource
            // manager has no entry for that key.
            get
            {
                if (string.IsNullOrEmpty(ColumnHeaderResourceKey))
                {
                    return _columnHeader;
                }
                else
                {
                    return TcoResources.ResourceManager.GetString(ColumnHeaderResourceKey);
                }
            }
            // Stores only the fallback text. Reads keep returning the resource string while
            // ColumnHeaderResourceKey is non-empty.
            set
            {
                _columnHeader = value;
            }
        }
        public string ColumnHeaderResourceKey { get; set; }

        public string UnitSymbol { get; set; }

        public double Width { get; set; }

        public bool IsMultiLine { get; set; }

        public int HorizontalAlignment { get; set; }

        public int VerticalAlignment { get; set; }
    }

    public class TableProperties
    {
        //Backing variables for table headers
        private string _tableHeader;
        private string _sectionHeader;

        //getters that checks for a few conditions to return the tableHeader
        public string TableHeader
        {
            // Example: with TableHeaderResourceKey empty, setting TableHeader to "Summary" reads
            // back "Summary". Assigning a key afterwards switches reads to the resource lookup,
            // and clearing the key brings "Summary" back.
            get
            {
                if (string.IsNullOrEmpty(TableHeaderResourceKey))
                {
                    return _tableHeader;
                }
                else
                {
                    return TcoResources.ResourceManager.GetString(TableHeaderResourceKey);
                }
            }
            set
            {
                _tableHeader = value;
            }
        }

        //getters that checks for a few conditions to return the sectionHeader
        public string SectionHeader
        {
            // Follows the same rule as TableHeader, but with its own key and backing field, so
            // each header can be localized or not independently.
            get
            {
                if (string.IsNullOrEmpty(SectionHeaderResourceKey))
                {
                    return _sectionHeader;
                }
                else
                {
                    return TcoResources.ResourceManager.GetString(SectionHeaderResourceKey);
                }
            }
            set
            {
                _sectionHeader = value;
            }
        }

        public string SectionHeaderResourceKey { get; set; }

        public string TableHeaderResourceKey { get; set; }

        /// <summary>
        /// Not initialized here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<TableColumn> Columns { get; set; }

        public double RowHeight { get; set; }

        public bool FontBold { get; set; }

        public double FontSize { get; set; }

        public int MaximumRows { get; set; }

        public List<string> ParameterColumnOrder { get; set; }
    }
}
