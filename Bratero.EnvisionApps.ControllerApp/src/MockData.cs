/*
 * Holds public collections of facilities, alarms, technologies, parameters, action logs, manual
 * relays, control loop products and chat history, plus an HTML string. Its constructor runs a
 * fixed sequence of Get methods on every new instance. The fields are shared, writable state that
 * any holder of the instance can replace or change.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.IO.Compression;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using Bratero.CybeDor.Azure.Core.Library.Entity.SAC;
using Bratero.CybeDor.Azure.Core.Library.Model.Controller;
using Bratero.CybeDor.Azure.Core.Library.Model.Alarms;
using Bratero.EnvisionPlatform.Library.Model.Controller;
using Bratero.CybeDor.Azure.Core.Library.Model.LiteConfigurator;
using Bratero.EnvisionPlatform.Library.Model.Enum.EnvisionControllerPhp;
using ControllerParameter = Bratero.EnvisionApps.ControllerApp.Models.ControllerParameter;
using Bratero.EnvisionApps.ControllerApp.Interfaces.BOL;
using Bratero.CybeDor.Azure.Core.Library.Model.SmartTech;

namespace Bratero.EnvisionApps.ControllerApp
{
    public partial class MockData
    {
        /// <summary>
        /// These are public fields rather than properties, so assigning a new collection raises no
        /// change notification; only changes inside an ObservableCollection raise
        /// CollectionChanged.
        /// </summary>
        public ObservableCollection<Facility> Facilities;
        public ObservableCollection<Alarm> Alarms;
        public ObservableCollection<ControllerTechnology> Technologies;
        /// <summary>
        /// Unlike its neighbours this is a plain List, so adding or removing items raises no
        /// collection-change event.
        /// </summary>
        public List<Models.ControllerParameter> Parameters;
        public ObservableCollection<ActionLog> ActionLogs;
        public ObservableCollection<AlarmManualRelay> AlarmManualRelays;
        public ObservableCollection<ControlLoopTypeProduct> ControlLoopTypeProducts;
        /// <summary>
        /// Like the other reference-type fields, this plain string stays null unless some code
        /// assigns it.
        /// </summary>
        public string mAlarmHTMLBody;
        public ObservableCollection<SACAlarmMessageHistory> Chats;

        /// <summary>
        /// Runs each Get method in the order listed; if any of them throws, the exception escapes
        /// the constructor, no instance is produced and the later calls never run.
        /// </summary>
        public MockData()
        {
            GetFacilities();
            GetAlarms();
            GetControllerTechnology();
            GetParameters();
            GetAlarmDetails();
            GetActionLogs();
            GetAlarmManualRelays();
            GetChats();
            GetOBCControllerConfiguration();
            GetWSControllerConfiguration();
            GetDAFControllerConfiguration();
            GetBoilerControllerConfiguration();
            GetMembraneControllerConfiguration();
            GetCasterControllerConfiguration();
            GetAmineControllerConfiguration();
            GetSugerControllerConfiguration();
            GetAPTControllerConfiguration();
            GetNGCCoolingWaterControllerConfiguration();
            GetBoilerBoilerCassadyControllerConfiguration();
            GetNGCCanningANDBottlingControllerConfiguration();
            GetNGCWasteWaterControllerConfiguration();
            GetHeroControllerConfiguration();
        }
    }
}
