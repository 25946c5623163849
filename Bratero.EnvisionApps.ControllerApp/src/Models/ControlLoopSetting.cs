/*
 * Extends the library's ControlLoopSetting with UI state (a request status and a show/hide flag).
 * It offers three ways to build one: a trimmed copy of another app setting, a deep copy of a
 * library setting, or direct assembly from parts. ControlLoopType, Parameters, SlaveDetails,
 * ManualControlDetails and TimerSchedules hide same-named members of the library base. Code that
 * holds the object as the library type therefore reads the base members, which these constructors
 * do not fill. No constructor copies RequestStatusId or ShowHideConfiguratorParameter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    public class ControlLoopSetting : Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControlLoopSetting
    {
        string requestStatusId;
        /// <summary>
        /// The setter raises PropertyChanged even when the value is unchanged.
        /// </summary>
        public string RequestStatusId
        {
            get
            {
                return requestStatusId;
            }
            set
            {
                requestStatusId = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Control Loop Setting master information and setting
        /// Info: Product ids, tag names
        /// </summary>
        public ControlLoopType ControlLoopType { get; set; }
        /// <summary>
        /// Control Parameters which were defined for loop type and control methods
        /// </summary>
        public List<ControlParameter> Parameters { get; set; }
        /// <summary>
        /// Optional Details about slave when available
        /// </summary>
        public Slave SlaveDetails { get; set; }
        /// <summary>
        /// Optional details about manual control when available
        /// </summary>
        public List<ManualControl> ManualControlDetails { get; set; }
        /// <summary>
        /// Only the library-setting copy constructor fills this; the other two constructors leave
        /// it null.
        /// </summary>
        public List<TimerSchedule> TimerSchedules { get; set; }

        public bool ShowHideConfiguratorParameter { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public ControlLoopSetting()
        {
        }

        /// <summary>
        /// Chosen over the library overload when the argument's static type is this class. Slave,
        /// manual-control and timer details stay null, and Parameters is an empty list rather than
        /// null.
        /// </summary>
        public ControlLoopSetting(ControlLoopSetting controlLoopSetting)
        {
            if (controlLoopSetting.ControlLoopType != null)
            {
                //clones master setting with limited properties needed for product id and the tag names
                ControlLoopType = new ControlLoopType(controlLoopSetting.ControlLoopType);
                if (controlLoopSetting.ControlLoopType.ProductDetail != null)
                {
                    // Replaces whatever ProductDetail the ControlLoopType copy produced with a
                    // fresh one holding only the product id, product name and first analog input
                    // tag name.
                    ControlLoopType.ProductDetail = new ControlLoopTypeProduct();
                    ControlLoopType.ProductDetail.ProductId = controlLoopSetting.ControlLoopType.ProductDetail.ProductId;
                    ControlLoopType.ProductDetail.ProductName = controlLoopSetting.ControlLoopType.ProductDetail.ProductName;
                    ControlLoopType.ProductDetail.AnalogInputTagName1 = controlLoopSetting.ControlLoopType.ProductDetail.AnalogInputTagName1;
                }
            }
            Parameters = new List<ControlParameter>();
            //parameters are not copied
        }

        /// <summary>
        /// Each nested object is rebuilt through its own copy constructor, so this instance holds
        /// new objects rather than the source's. Null source lists stay null, except Parameters,
        /// which is always a non-null list.
        /// </summary>
        public ControlLoopSetting(Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControlLoopSetting controlLoopSetting)
        {
            if (controlLoopSetting.ControlLoopType != null)
            {
                ControlLoopType = new ControlLoopType(controlLoopSetting.ControlLoopType);
            }
            if (controlLoopSetting.SlaveDetails != null)
            {
                SlaveDetails = new Slave(controlLoopSetting.SlaveDetails);
            }
            if (controlLoopSetting.TimerSchedules != null)
            {
                TimerSchedules = new List<TimerSchedule>();
                foreach (var schedule in controlLoopSetting.TimerSchedules)
                {
                    TimerSchedules.Add(new TimerSchedule(schedule));
                }
            }
            if (controlLoopSetting.ManualControlDetails != null)
            {
                ManualControlDetails = new List<ManualControl>();
                foreach (var control in controlLoopSetting.ManualControlDetails)
                {
                    ManualControlDetails.Add(new ManualControl(control));
                }
            }
            //all setting parameters are deep copied
            Parameters = new List<ControlParameter>();
            if (controlLoopSetting.Parameters != null)
            {
                foreach (var parameter in controlLoopSetting.Parameters)
                {
                    Parameters.Add(new ControlParameter(parameter));
                }
            }
        }


        /// <summary>
        /// Stores the given objects by reference without copying, so later changes to these lists
        /// or objects show in both places; a null list stays null.
        /// </summary>
        public ControlLoopSetting(ControlLoopType controlLoopType, string controlMethodId,
            List<ControlParameter> controlParameters, Slave slave, List<ManualControl> manualControl)
        {
            ControlLoopType = controlLoopType;
            Parameters = controlParameters;
            SlaveDetails = slave;
            ManualControlDetails = manualControl;
        }
    }
}
