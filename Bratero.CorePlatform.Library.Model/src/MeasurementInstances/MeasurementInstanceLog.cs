/*
 * Plain record of one change to a measurement instance reading: the numeric or text value, the
 * operation, a comment, where the change came from, and who made it and when. It has no
 * constructor, so every field starts at its default.
 */
using Bratero.CorePlatform.Library.Base.EData;
using System;

namespace Bratero.CorePlatform.Library.Model.MeasurementInstances
{
    public class MeasurementInstanceLog
    {
        public double? Value { get; set; }

        public string ValueText { get; set; }

        public DataOperationType Operation { get; set; }

        public string Comment { get; set; }

        public ReadingSourceApplication ReadingSourceApplication { get; set; }

        public string SourceDevice { get; set; }

        public string SourceOS { get; set; }

        public DateTime ModifiedOn { get; set; }

        public int ModifiedBy { get; set; }
    }
}
