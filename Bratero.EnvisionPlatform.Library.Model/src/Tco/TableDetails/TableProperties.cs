/*
 * Plain data holders that describe a table layout. TableProperties carries the table-wide settings
 * and a list of TableColumn entries, and each entry gives one column's header, unit, width, line
 * wrapping and alignment. No member has logic, so every value is whatever a caller assigns.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Tco.TableDetails
{
    public class TableColumn
    {
        public string ColumnHeader
        {
            get;
            set;
        }


        public string UnitSymbol
        {
            get;
            set;
        }


        public double Width
        {
            get;
            set;
        }


        public bool IsMultiLine
        {
            get;
            set;
        }


        public int HorizontalAlignment
        {
            get;
            set;
        }


        public int VerticalAlignment
        {
            get;
            set;
        }
    }


    public class TableProperties
    {
        public string TableHeader
        {
            get;
            set;
        }


        /// <summary>
        /// This list is not initialized here, so it is null until a caller assigns one.
        /// </summary>
        public List<TableColumn> Columns
        {
            get;
            set;
        }


        public double RowHeight
        {
            get;
            set;
        }


        public bool FontBold
        {
            get;
            set;
        }


        public double FontSize
        {
            get;
            set;
        }


        public string SectionHeader
        {
            get;
            set;
        }


        public int MaximumRows
        {
            get;
            set;
        }


        /// <summary>
        /// Like Columns, this starts as null until it is assigned, and nothing here checks it
        /// against the Columns list.
        /// </summary>
        public List<string> ParameterColumnOrder
        {
            get;
            set;
        }
    }
}
