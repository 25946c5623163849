/*
 * Groups a control loop with its parameters, manual controls, timer schedules and slave details;
 * all of these start null until assigned.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
  public class ControlLoopSetting
  {
    public ControlLoop ControlLoop { get; set; }
    public List<ControlParameter> Parameters { get; set; }

    public List<ManualControl> ManualControlDetails { get; set; }
    public List<TimerSchedule> TimerSchedules { get; set; }
    public Slave SlaveDetails { get; set; }
  }
}
