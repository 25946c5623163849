/*
 * A daily time window given as start and end hour and minute.
 */
namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
  public class Schedule
  {
    public int StartingHour { get; set; }
    public int StartingMinute { get; set; }
    public int EndingHour { get; set; }
    public int EndingMinute { get; set; }
    public Schedule()
    {

    }
    /// <summary>
    /// Does no range or order check, so 25:70 or an end before the start is stored unchanged.
    /// </summary>
    public Schedule(int startingHour, int startingMinute, int endingHour, int endingMinute)
    {
      StartingHour = startingHour;
      StartingMinute = startingMinute;
      EndingHour = endingHour;
      EndingMinute = endingMinute;
    }
  }
}
