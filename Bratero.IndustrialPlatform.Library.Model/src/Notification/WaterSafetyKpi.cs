/*
 * Holds a named KPI and its status as plain strings set by the constructor.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class WaterSafetyKpi
    {
        public WaterSafetyKpi(string _name, string _status)
        {
            this.Name = _name;
            this.Status = _status;
        }

        public String Name { get; set; }
        public String Status { get; set; }
    }
}
