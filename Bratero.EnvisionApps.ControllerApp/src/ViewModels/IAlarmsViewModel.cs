using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.Alarms;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Interface containing all methods of AlarmViewModel
    /// </summary>
    public interface IAlarmsViewModel
    {
        /// <summary>
        /// Get Alarm by Alarm Id
        /// </summary>
        /// <param name="alarmId"></param>
        /// <returns>Alarm object</returns>
        Alarm GetAlarmByAlarmId(int alarmId);

        /// <summary>
        /// Get Alarm by Alarm Id
        /// </summary>
        /// <param name="alarmId"></param>
        /// <returns>Alarm object</returns>
        Alarm GetAlarmByAlarmIdControllerId(int alarmId, int controllerId);

        /// <summary>
        /// Get alarm from Alarms history list
        /// </summary>
        /// <param name="alarmId"></param>
        /// <returns>Alarm object</returns>
        Alarm GetAlarmFromAlarmsHistory(int alarmId, int controllerId);

        /// <summary>
        /// Get all Alarms
        /// </summary>
        /// <returns>Observable collection of alarms</returns>
        ObservableCollection<Alarm> GetAlarms();

        /// <summary>
        /// Add one new Alarm
        /// </summary>
        /// <param name="newAlarm"></param>
        void AddAlarm(Alarm newAlarm);

        /// <summary>
        /// Add multile alarms
        /// </summary>
        /// <param name="alarms"></param>
        void AddAlarms(IList<AlarmCollection> alarms);

        /// <summary>
        /// Reset the alarms
        /// </summary>
        void ResetAlarms();

        /// <summary>
        /// Remove all items from alarm list and add new list 
        /// </summary>
        /// <param name="newAlarms"></param>
        void ResetAndAddNewAlarms(IList<AlarmCollection> newAlarms);

        /// <summary>
        /// This method is used to add active alarm list by controller id.
        /// </summary>
        /// <param name="controllerId"></param>
        /// <param name="newAlarmsByControllerId"></param>
        void AddActiveAlarmsByControllerId(int controllerId, IList<AlarmDetails> newAlarmsByControllerId);

        /// <summary>
        /// Get Active Alarms list by controller id
        /// </summary>
        /// <param name="controllerId"></param>
        /// <returns></returns>
        ObservableCollection <Alarm> GetActiveAlarmsByControllerId(int controllerId);

        /// <summary>
        /// This method is used to add alarm history list by controller id.
        /// </summary>
        /// <param name="controllerId"></param>
        /// <param name="newAlarmsByControllerId"></param>
        void AddAlarmsHistoryByControllerId(int controllerId, IList<AlarmDetails> newAlarmsByControllerId);

        /// <summary>
        /// Get Alarms History list by controller id
        /// </summary>
        /// <param name="controllerId"></param>
        /// <returns></returns>
        ObservableCollection<Alarm> GetAlarmsHistoryByControllerId(int controllerId);

        /// <summary>
        /// Adds Limit Type
        /// </summary>
        /// <param name="newLimitTypes"></param>
        void AddLimitType(IList<string> newLimitTypes);

        /// <summary>
        /// Return Limit Type
        /// </summary>
        /// <returns></returns>
        ObservableCollection<string> GetLimitType();

        /// <summary>
        /// Add Limit Type and Equipment Options
        /// </summary>
        /// <param name="newAlarmLimitAndType"></param>
        /// <param name="isRemove"></param>
        void AddUpdateRemoveAlarmLimitAndType(AlarmLimitAndType newAlarmLimitAndType, bool isRemove);

        /// <summary>
        /// Return Limit Type and Equipment Option
        /// </summary>
        /// <returns></returns>
        ObservableCollection<AlarmLimitAndType> GetAlarmLimitAndType();
        /// <summary>
        /// Empties the stored alarm limit and type entries.
        /// </summary>
        void ResetAlarmLimitAndType();
        /// <summary>
        /// Updates stored alarms to match the favorite status of the given controller.
        /// </summary>
        void UpdateAlarmByControllerFavoriteStatus(Controller controller);

        /// <summary>
        /// Snoozes the alarms stored for the given controller.
        /// </summary>
        void SnoozeAlarmsByControllerId(int controllerId);

        /// <summary>
        /// Formats a threshold value, its low and high limits and its unit as a display string; any
        /// of the three numbers may be null.
        /// </summary>
        string GetAlarmThresholdValue(double? thresholdValue, double? thresholdLowLimit, double? thresholdHighLimit, string unit);
    }
}
