/*
 * Builds a compiled XAML view whose constructor sets the checked state and visibility of three
 * radio buttons and a label from static ControllerViewModel values. Checked state is set first
 * from slugDoseActive, then adjusted by shockMode. Visibility follows the controller type. Any
 * exception raised during setup is caught and ignored.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bratero.EnvisionApps.ControllerApp.ViewModels.Components;

namespace Bratero.EnvisionApps.ControllerApp.Templates
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SlugDoseTemplate : ContentView
	{
		public SlugDoseTemplate ()
		{
            try
            {
                this.InitializeComponent();

                if (ControllerViewModel.slugDoseActive == true)
                {
                    // Duration and Target ORP are set as a mutually exclusive pair.
                    radDuration.Check = false;
                    radTargetORP.Check = true;
                }
                else
                {
                    radDuration.Check = true;
                    radTargetORP.Check = false;
                }


                // This runs after the slug-dose block and sets radTargetORP again: with shockMode
                // false, Target ORP follows slugDoseActive as set above.
                if (ControllerViewModel.shockMode == true)
                {
                    // In shock mode Duration keeps its earlier state, so slugDoseActive true gives
                    // Duration off, Target off and Maintain on.
                    radTargetORP.Check = false;
                    radMaintainORP.Check = true;
                }
                else
                {
                    radTargetORP.Check = ControllerViewModel.slugDoseActive == true;
                    radMaintainORP.Check = false;
                }

                /*
        * Purpose: For Generics Controller the radiobutton MaintainORP will be show
        */
                if (ControllerViewModel.controllerType.ToUpper() == "GENERICS CONTROLLER")
                {
                    // If controllerType is null, ToUpper throws and the catch leaves the remaining
                    // controls unset.
                    lblControllerTypeInt.IsVisible = true;
                    radMaintainORP.IsVisible = true;
                    radTargetORP.IsVisible = false;
                    // Duration is shown only when intGenericTypeSelected is 1.
                    if (ControllerViewModel.intGenericTypeSelected == 1)
                        radDuration.IsVisible = true;
                    else
                        radDuration.IsVisible = false;
                }
                else
                {
                    lblControllerTypeInt.IsVisible = false;
                    radMaintainORP.IsVisible = false;
                    radTargetORP.IsVisible = true;
                    radDuration.IsVisible = true;
                }
            }
            catch (Exception exception) {
            }
		}
	}
}
