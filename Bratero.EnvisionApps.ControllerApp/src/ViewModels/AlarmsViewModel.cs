/*
 * Keeps the controller app's alarm data in memory: one flat list of alarms built from
 * AlarmCollection results, active and history lists for each controller id, a list of limit-type
 * strings, and a list of AlarmLimitAndType edits. AddAlarms joins each alarm log entry with its
 * message metadata, its controller details and its snooze state, then replaces the whole flat
 * list. The per-controller lists are built from AlarmDetails and copy the time zone from the flat
 * list through GetAlarmByAlarmId, so the flat list should be loaded first for those fields to be
 * filled. Lookups by id try the flat list, then the controller's active list, then its history.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.CybeDor.Azure.Core.Library.Base.Alarms;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry;
using Prism.Mvvm;
using Xamarin.Forms;
using Bratero.EnvisionPlatform.Library.Model.Alarms;
using System.Text;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Most mutators replace a whole collection through SetProperty, which raises PropertyChanged
    /// so bindings pick up the new instance.
    /// </summary>
    public class AlarmsViewModel : BindableBase, IAlarmsViewModel
    {
        /// <summary>
        /// AddAlarms and the favorite and snooze updates replace this collection rather than
        /// changing it, so a reference taken earlier from GetAlarms keeps pointing at the old
        /// collection.
        /// </summary>
        private ObservableCollection<Alarm> mAlarms;
        private ObservableCollection<string> mLimitTypes;
        private ObservableCollection<AlarmLimitAndType> mAlarmLimitAndType;
        /// <summary>
        /// Keyed by controller id. Each add replaces that controller's whole list; nothing is
        /// merged with earlier entries.
        /// </summary>
        private ConcurrentDictionary<int, ObservableCollection<Alarm>> mActiveAlarmsByController;
        private ConcurrentDictionary<int, ObservableCollection<Alarm>> mAlarmsHistoryByController;

        private ObservableCollection<Alarm> Alarms
        {
            get => mAlarms;
            set => SetProperty(ref mAlarms, value);
        }

        /// <summary>
        /// Created on first access, so the add and get methods never see a null dictionary.
        /// </summary>
        private ConcurrentDictionary<int, ObservableCollection<Alarm>> ActiveAlarmsByController
        {
            get
            {
                if (mActiveAlarmsByController == null)
                {
                    mActiveAlarmsByController = new ConcurrentDictionary<int, ObservableCollection<Alarm>>();
                }
                return mActiveAlarmsByController;
            }
            set => SetProperty(ref mActiveAlarmsByController, value);
        }

        private ConcurrentDictionary<int, ObservableCollection<Alarm>> AlarmsHistoryByController
        {
            get
            {
                if (mAlarmsHistoryByController == null)
                {
                    mAlarmsHistoryByController = new ConcurrentDictionary<int, ObservableCollection<Alarm>>();
                }
                return mAlarmsHistoryByController;
            }
            set => SetProperty(ref mAlarmsHistoryByController, value);
        }

        /// <summary>
        /// Static, so one lock is shared by every instance. It is taken only while AddAlarms
        /// rebuilds the list and while ResetAlarms clears it.
        /// </summary>
        private static object mLocker = new object();

        ObservableCollection<string> LimitTypes
        {
            get
            {
                if (mLimitTypes == null)
                {
                    mLimitTypes = new ObservableCollection<string>();
                }
                return mLimitTypes;
            }
            set => SetProperty(ref mLimitTypes, value);
        }

        ObservableCollection<AlarmLimitAndType> AlarmLimitAndType
        {
            get
            {
                if (mAlarmLimitAndType == null)
                {
                    mAlarmLimitAndType = new ObservableCollection<AlarmLimitAndType>();
                }
                return mAlarmLimitAndType;
            }
            set => SetProperty(ref mAlarmLimitAndType, value);
        }

        /// <summary>
        /// Starts with an empty flat list so the lookups and AddAlarm can use it straight away.
        /// </summary>
        public AlarmsViewModel()
        {
            if (Alarms == null)
            {
                Alarms = new ObservableCollection<Alarm>();
            }
        }

        public Alarm GetAlarmByAlarmId(int alarmId)
        {
            // AlarmID is converted to int before the comparison. The first match is returned, or
            // null when no alarm has that id.
            return Alarms.FirstOrDefault(a => Convert.ToInt32(a.AlarmID).Equals(alarmId));
        }

        /// <summary>
        /// The flat-list step matches on alarm id alone, so an alarm with that id from any
        /// controller is returned there. controllerId is used only in the active and history
        /// fallbacks.
        /// </summary>
        public Alarm GetAlarmByAlarmIdControllerId(int alarmId, int controllerId)
        {
            var alarm = Alarms.FirstOrDefault(a => Convert.ToInt32(a.AlarmID).Equals(alarmId));
            if (alarm == null)
            {
                // GetActiveAlarmsByControllerId returns an empty collection for an unknown
                // controller, so this gives null and the search moves on to history.
                alarm = GetActiveAlarmsByControllerId(controllerId)?.FirstOrDefault(x => x.AlarmID == alarmId);
                if (alarm == null)
                {
                    alarm = GetAlarmFromAlarmsHistory(alarmId, controllerId);
                }
            }
            return alarm;
        }

        /// <summary>
        /// Returns null when the controller has no stored history or when no history alarm has that
        /// id.
        /// </summary>
        public Alarm GetAlarmFromAlarmsHistory(int alarmId, int controllerId)
        {
            var alarms = GetAlarmsHistoryByControllerId(controllerId);
            if (alarms.Any())
            {
                return alarms.FirstOrDefault(a => a.AlarmID == alarmId);
            }
            return null;
        }

        public ObservableCollection<Alarm> GetAlarms()
        {
            if (Alarms == null)
            {
                return new ObservableCollection<Alarm>();
            }
            return Alarms;
        }

        /// <summary>
        /// Appends to the current flat list. If that list is null, the limit-and-type list is also
        /// replaced with an empty one before the alarm is added.
        /// </summary>
        public void AddAlarm(Alarm newAlarm)
        {
            if (Alarms == null)
            {
                Alarms = new ObservableCollection<Alarm>();
                AlarmLimitAndType = new ObservableCollection<AlarmLimitAndType>();
            }
            Alarms.Add(newAlarm);
        }

        /// <summary>
        /// Builds a new list from every log entry in every collection and then swaps it in. A null
        /// argument leaves Alarms unchanged. An empty list, or collections whose Alarms are null,
        /// leave Alarms empty.
        /// </summary>
        public void AddAlarms(IList<AlarmCollection> alarms)
        {
            var newAlarms = new ObservableCollection<Alarm>();

            if (alarms != null)
            {
                lock (mLocker)
                {
                    foreach (var alarm in alarms)
                    {
                        if (alarm.Alarms != null)
                        {
                            foreach (var contAlarmLog in alarm.Alarms)
                            {
                                // Defaults: not snoozed, no SAC team response, and the
                                // imgFavoriteWhite resource as the snooze image. The blocks below
                                // overwrite these when matching data exists.
                                var newAlarm = new Alarm()
                                {
                                    CustomerName = alarm.DisplayFacility?.DisplayText,
                                    AlarmID = contAlarmLog.ContAlarmLogID,
                                    DateTime = contAlarmLog.AlarmTime != null ? contAlarmLog.AlarmTime.Value.ToBrateroDateTimeFormat() : null,
                                    IsSacTeamResponse = false,
                                    IsAcknowledged = contAlarmLog.IsAlarmAcknowledged,
                                    IsSnooze = false,
                                    SnoozeImageSource = (string)Prism.PrismApplicationBase.Current.Resources["imgFavoriteWhite"],
                                    Criticality = contAlarmLog.Criticality,
                                    ControllerId = contAlarmLog.ControllerID,
                                    AlarmName = contAlarmLog.Alarm,
                                    AlarmDateTime = contAlarmLog.AlarmTime
                                };

                                // The message metadata is matched by CtrlAlarmMsgId. When nothing
                                // matches, the name stays plain, ParameterID becomes 0
                                // (Convert.ToInt32 of null) and AlarmUnit becomes null.
                                if (alarm.ControllerAlarmMessages != null)
                                {
                                    var controllerAlarmMessagesLite =
                                    alarm.ControllerAlarmMessages.FirstOrDefault(x =>
                                        x.CtrlAlarmMsgId == contAlarmLog.CtrlAlarmMsgId);
                                    newAlarm.AlarmNameValueUnit = contAlarmLog.Alarm;

                                    // Value and unit are appended only when both are present, with
                                    // no space between them. For example, Alarm "High pH", Value
                                    // 8.2 and Units "pH" give "High pH (8.2pH)".
                                    if (contAlarmLog.Value.HasValue && !string.IsNullOrEmpty(controllerAlarmMessagesLite?.Units))
                                    {
                                        var sb = new StringBuilder();
                                        sb.Append(newAlarm.AlarmNameValueUnit);
                                        sb.Append(" (");
                                        sb.Append(contAlarmLog.Value);
                                        sb.Append(controllerAlarmMessagesLite.Units);
                                        sb.Append(")");
                                        newAlarm.AlarmNameValueUnit = sb.ToString();
                                    }

                                    newAlarm.ParameterID = Convert.ToInt32(controllerAlarmMessagesLite?.ParameterId);
                                    newAlarm.AlarmUnit = controllerAlarmMessagesLite?.Units;
                                }

                                // Controller details are matched on ControllerID. Without a match,
                                // the facility, name, favorite and time-zone fields keep their
                                // defaults.
                                if (alarm.ControllerLiteList != null)
                                {
                                    var controllerLite =
                                    alarm.ControllerLiteList.FirstOrDefault(x =>
                                        x.ControllerId == contAlarmLog.ControllerID);
                                    if (controllerLite != null)
                                    {
                                        newAlarm.FacilityID = controllerLite.FacilityId;
                                        // Example: ControllerName "Tower 1" and SerialNo "12345"
                                        // give "Tower 1 # 12345".
                                        newAlarm.ControllerNameSerialNumber = controllerLite.ControllerName + " # " + controllerLite.SerialNo;
                                        newAlarm.ControllerSerialNumber = controllerLite.SerialNo;
                                        newAlarm.IsFavorite = controllerLite.IsFavorite;
                                        newAlarm.ConTechID = (int)controllerLite.ConTechId;
                                        // An empty time-zone name does not overwrite the value the
                                        // Alarm already holds.
                                        if (!string.IsNullOrEmpty(controllerLite.ControllerTimeZoneName))
                                        {
                                            newAlarm.ControllerTimeZoneName = controllerLite.ControllerTimeZoneName;
                                        }
                                        newAlarm.IsControllerNextGen = controllerLite.IsNextGenController;
                                        newAlarm.IsSacController = controllerLite.IsSACController;
                                        newAlarm.FavoriteImageSource = controllerLite.IsFavorite ? (string)Prism.PrismApplicationBase.Current.Resources["imgFavoriteGray"] : (string)Prism.PrismApplicationBase.Current.Resources["imgFavoriteWhite"];
                                        // IsSnooze is still false at this point, so this assigns
                                        // imgFavoriteWhite. The snooze check below switches the
                                        // image to gray.
                                        newAlarm.SnoozeImageSource = newAlarm.IsSnooze ? (string)Prism.PrismApplicationBase.Current.Resources["imgSnoozeGray"] : (string)Prism.PrismApplicationBase.Current.Resources["imgFavoriteWhite"];
                                        newAlarm.ControllerPlatform = controllerLite.ControllerPlatform;
                                    }
                                }
                                if (alarm.SnoozedAlarms != null)
                                {
                                    // Matches on controller only, so one snoozed record for a
                                    // controller marks every alarm from that controller as
                                    // snoozed.
                                    var snoozeAlarm = alarm.SnoozedAlarms.FirstOrDefault(x => x.ControllerId == newAlarm.ControllerId && x.IsAlarmSnoozed == true);
                                    if (snoozeAlarm != null)
                                    {
                                        newAlarm.IsSnooze = true;
                                        newAlarm.SnoozeImageSource = (string)Prism.PrismApplicationBase.Current.Resources["imgSnoozeGray"];
                                    }
                                }

                                newAlarms.Add(newAlarm);
                            }
                        }
                    }
                    // The list is swapped only after every entry is built, and inside the lock, so
                    // ResetAlarms cannot clear a list that is still being filled.
                    Alarms = newAlarms;
                }
            }
        }

        public void ResetAlarms()
        {
            // Clears the current instance in place, unlike AddAlarms, so anything bound to this
            // collection sees it empty.
            lock (mLocker)
            {
                if (Alarms != null)
                {
                    Alarms.Clear();
                }
            }
        }

        public void ResetAndAddNewAlarms(IList<AlarmCollection> newAlarms)
        {
            // The clear empties the instance observers hold. AddAlarms then swaps in a new one.
            // With a null argument the list stays cleared.
            ResetAlarms();
            AddAlarms(newAlarms);
        }

        public void AddActiveAlarmsByControllerId(int controllerId, IList<AlarmDetails> newAlarmsByControllerId)
        {
            // Each AlarmDetails becomes an Alarm through the positional constructor, with null
            // cleared-on text and controller id 0. The threshold text comes from
            // GetAlarmThresholdValue.
            var alarms = newAlarmsByControllerId.Select(alarm =>
            {
                var ContAlarmLogID = alarm.Alarms.ContAlarmLogID;
                var name = alarm.Alarms != null ? alarm.Alarms.Alarm : "";
                var alarmThresholdValue = GetAlarmThresholdValue(
                    alarm.ThresholdValue,
                    alarm.ThresholdLowLimit,
                    alarm.ThresholdHighLimit,
                    alarm.ControllerAlarmMessages.Units
                );
                // The value is shown with two decimals, a space and the unit. For example, 8.2
                // with "pH" gives "8.20 pH". Without a value it is an empty string.
                var value = alarm.Alarms.Value.HasValue ? string.Format("{0:0.00}", alarm.Alarms.Value) + " " + alarm.ControllerAlarmMessages.Units : "";
                var alarmTime = alarm.Alarms.AlarmTime != null ? alarm.Alarms.AlarmTime.Value.ToBrateroDateTimeFormat() : null;
                var criticallity = alarm.Alarms.Criticality;
                var units = alarm.ControllerAlarmMessages.Units;
                var thresholdLowLimit = alarm.ThresholdLowLimit;
                var thresholdHighLimit = alarm.ThresholdHighLimit;
                var parameterId = alarm.ControllerAlarmMessages.ParameterId ?? 0;

                return new Alarm(ContAlarmLogID, name, alarmThresholdValue, value, alarmTime, criticallity, units, thresholdLowLimit, thresholdHighLimit, parameterId, null, 0);
            });

            // The projection is materialized once here, so the instances stored below are the same
            // ones the merge step changes.
            var newAlarms = new ObservableCollection<Alarm>(alarms);
            // Select is lazy. ToList forces it to run, copying the time zone and next-gen flag
            // from the flat-list alarm with the same id onto the stored instances. When there is
            // no flat match, the constructor's values are kept.
            var mergedIfAlarms = newAlarms.Select(a =>
                {
                    if (a != null)
                    {
                        var alarm = GetAlarmByAlarmId(a.AlarmID);
                        if (alarm != null)
                        {
                            a.ControllerTimeZoneName = alarm.ControllerTimeZoneName;
                            a.IsControllerNextGen = alarm.IsControllerNextGen;
                        }
                    }
                    return a;
                }).ToList();
            // Any earlier active list for this controller is replaced outright.
            ActiveAlarmsByController.AddOrUpdate(controllerId, newAlarms, (key, value) => newAlarms);
        }

        public ObservableCollection<Alarm> GetActiveAlarmsByControllerId(int controllerId)
        {
            ObservableCollection<Alarm> alarms;
            if (ActiveAlarmsByController.ContainsKey(controllerId))
            {
                // Returns a new collection sorted by AlarmName. Adding to or removing from it does
                // not change the stored list, but the Alarm items are the same instances.
                alarms = new ObservableCollection<Alarm>(ActiveAlarmsByController[controllerId]?.OrderBy(a => a.AlarmName));
                return alarms;
            }
            // An unknown controller gives an empty collection, never null.
            alarms = new ObservableCollection<Alarm>();
            return alarms;
        }

        /// <summary>
        /// Works like AddActiveAlarmsByControllerId, but also passes the cleared-on text, the real
        /// controller id and a final true flag to the Alarm constructor.
        /// </summary>
        public void AddAlarmsHistoryByControllerId(int controllerId, IList<AlarmDetails> newAlarmsByControllerId)
        {
            var alarms = newAlarmsByControllerId.Select(alarm =>
            {
                var ContAlarmLogID = alarm.Alarms.ContAlarmLogID;
                var name = alarm.Alarms != null ? alarm.Alarms.Alarm : "";
                var alarmThresholdValue = GetAlarmThresholdValue(
                    alarm.ThresholdValue,
                    alarm.ThresholdLowLimit,
                    alarm.ThresholdHighLimit,
                    alarm.ControllerAlarmMessages.Units
                );
                var value = alarm.Alarms.Value.HasValue ? string.Format("{0:0.00}", alarm.Alarms.Value) + " " + alarm.ControllerAlarmMessages.Units : "";
                var alarmTime = alarm.Alarms.AlarmTime != null ? alarm.Alarms.AlarmTime.Value.ToBrateroDateTimeFormat() : null;
                var criticallity = alarm.Alarms.Criticality;
                var units = alarm.ControllerAlarmMessages.Units;
                var thresholdLowLimit = alarm.ThresholdLowLimit;
                var thresholdHighLimit = alarm.ThresholdHighLimit;
                var parameterId = alarm.ControllerAlarmMessages.ParameterId ?? 0;
                var controllerID = controllerId;
                string clearedOn = "";
                // A cleared time is formatted the same way as the alarm time. An alarm that is not
                // cleared keeps an empty string, not null.
                if (alarm.Alarms.ClearedOn != null)
                {
                    clearedOn = alarm.Alarms.ClearedOn.Value.ToBrateroDateTimeFormat();
                }

                return new Alarm(ContAlarmLogID, name, alarmThresholdValue, value, alarmTime, criticallity, units, thresholdLowLimit, thresholdHighLimit, parameterId, clearedOn, controllerID, true);
            });

            var newAlarms = new ObservableCollection<Alarm>(alarms);
            var mergedIfAlarms = newAlarms.Select(a =>
            {
                if (a != null)
                {
                    // Unlike the active path, this assignment always runs, so a history alarm with
                    // no flat-list match gets a null time-zone name.
                    a.ControllerTimeZoneName = GetAlarmByAlarmId(a.AlarmID)?.ControllerTimeZoneName;
                }
                return a;
            }).ToList();

            // Any earlier history list for this controller is replaced outright.
            AlarmsHistoryByController.AddOrUpdate(controllerId, newAlarms, (key, value) => newAlarms);
        }

        /// <summary>
        /// Picks the display form from which values are present. For example, value 5 and "ppm"
        /// give "5 ppm"; low 6.5, high 8.5 and "pH" give "6.5 - 8.5 (pH)"; low 10 only gives "&gt;
        /// 10 ppm"; high 20 only gives "&lt; 20 ppm"; nothing present gives "-".
        /// </summary>
        public string GetAlarmThresholdValue(double? thresholdValue, double? thresholdLowLimit, double? thresholdHighLimit, string unit)
        {
            string strAlarmValue;
            var strUnit = unit ?? "";

            // The plain value is used only when both limits are missing. If a value comes with a
            // single limit, the limit branch wins and the value is not shown.
            if (thresholdValue.HasValue && !thresholdLowLimit.HasValue && !thresholdHighLimit.HasValue)
            {
                // With an empty unit the result ends in a trailing space. For example, 5 gives "5
                // ". Numbers use the current culture's default format.
                strAlarmValue = $"{thresholdValue} {strUnit}";
            }
            else if (thresholdLowLimit.HasValue && thresholdHighLimit.HasValue)
            {
                // Both limits are present here, so the unit is wrapped in parentheses only when it
                // is non-empty.
                if (!string.IsNullOrEmpty(strUnit))
                {
                    strAlarmValue = $"{thresholdLowLimit} - {thresholdHighLimit} ({strUnit})";
                }
                else
                {
                    strAlarmValue = $"{thresholdLowLimit} - {thresholdHighLimit}";
                }
            }
            else if (thresholdLowLimit.HasValue)
            {
                strAlarmValue = $"> {thresholdLowLimit} {strUnit}";
            }
            else if (thresholdHighLimit.HasValue)
            {
                strAlarmValue = $"< {thresholdHighLimit} {strUnit}";
            }
            else
            {
                strAlarmValue = "-";
            }

            return strAlarmValue;
        }

        public ObservableCollection<Alarm> GetAlarmsHistoryByControllerId(int controllerId)
        {
            ObservableCollection<Alarm> alarms;
            if (AlarmsHistoryByController.ContainsKey(controllerId))
            {
                // Same as the active getter: a new collection sorted by AlarmName, sharing the
                // Alarm instances with the stored list.
                alarms = new ObservableCollection<Alarm>(AlarmsHistoryByController[controllerId]?.OrderBy(a => a.AlarmName));
                return alarms;
            }
            alarms = new ObservableCollection<Alarm>();
            return alarms;
        }

        public void AddLimitType(IList<string> newLimitTypes)
        {
            // Replaces the list with the given strings in their order. A null argument throws at
            // the foreach after the list has already been reset to empty.
            LimitTypes = new ObservableCollection<string>();
            foreach (var types in newLimitTypes)
            {
                LimitTypes.Add(types);
            }
        }

        public ObservableCollection<string> GetLimitType()
        {
            return LimitTypes;
        }

        public void AddUpdateRemoveAlarmLimitAndType(AlarmLimitAndType newAlarmLimitAndType, bool isRemove)
        {
            // Entries are identified by ChangedLimitType, so the list keeps at most one entry per
            // type when it is changed only through this method.
            if (AlarmLimitAndType.Any(item => item.ChangedLimitType == newAlarmLimitAndType.ChangedLimitType))
            {
                if (isRemove)
                {
                    // Remove uses the collection's equality on the object passed in, not
                    // ChangedLimitType, so only an entry equal to that object is removed.
                    AlarmLimitAndType.Remove(newAlarmLimitAndType);
                }
                else
                {
                    // The first entry with the same type is removed and the new one is appended,
                    // so an updated entry moves to the end of the list.
                    AlarmLimitAndType.RemoveAt(AlarmLimitAndType.IndexOf(AlarmLimitAndType.FirstOrDefault(X => X.ChangedLimitType == newAlarmLimitAndType.ChangedLimitType)));
                    AlarmLimitAndType.Add(newAlarmLimitAndType);
                }
            }
            else
            {
                AlarmLimitAndType.Add(newAlarmLimitAndType);
            }
        }

        public ObservableCollection<AlarmLimitAndType> GetAlarmLimitAndType()
        {
            return AlarmLimitAndType;
        }

        public void ResetAlarmLimitAndType()
        {
            // Clears in place, so views bound to the collection returned by GetAlarmLimitAndType
            // see it empty.
            if (AlarmLimitAndType != null && AlarmLimitAndType.Count > 0)
            {
                AlarmLimitAndType.Clear();
            }
        }

        public void UpdateAlarmByControllerFavoriteStatus(Controller controller)
        {
            // Rebuilds the flat list with the same Alarm instances so the setter raises
            // PropertyChanged. Only alarms from the matching controller get the new favorite flag
            // and image.
            Alarms = new ObservableCollection<Alarm>(Alarms.Select(a =>
                        {
                            if (a.ControllerId == controller.ControllerID)
                            {
                                a.IsFavorite = controller.IsAFavorite;
                                a.FavoriteImageSource = controller.IsAFavorite ? (string)Prism.PrismApplicationBase.Current.Resources["imgFavoriteGray"] : (string)Prism.PrismApplicationBase.Current.Resources["imgFavoriteWhite"];
                            }
                            return a;
                        }).ToList());
        }

        public void SnoozeAlarmsByControllerId(int controllerId)
        {
            // Marks every alarm from the controller as snoozed with the gray image, then swaps in
            // a rebuilt list to raise PropertyChanged. Alarms from other controllers are
            // unchanged.
            Alarms = new ObservableCollection<Alarm>(Alarms.Select(a =>
            {
                if (a.ControllerId == controllerId)
                {
                    a.IsSnooze = true;
                    a.SnoozeImageSource = (string)Prism.PrismApplicationBase.Current.Resources["imgSnoozeGray"];
                }
                return a;
            }).ToList());
        }
    }
}
