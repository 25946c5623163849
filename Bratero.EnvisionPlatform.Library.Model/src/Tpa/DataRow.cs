/*
 * Base for dated rows; ElectricalDataRow and FuelDataRow call InitImpl first, so Date is filled
 * before their own fields.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Bratero.EnvisionPlatform.Library.Base.Tpa;
using System;


namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public abstract class DataRow
    {
        public SimpleConflictValue<DateTime> Date
        {
            get { return mDate; }
            set { mDate = value; }
        }

        protected virtual void InitImpl()
        {
            Date = Date ?? new SimpleConflictValue<DateTime>();
        }

        SimpleConflictValue<DateTime> mDate;
    }
}
