/*
 * Checks the Lite Configurator view model end to end. PopulateJson loads the embedded template for
 * a controller type and technology id, and AddControllerConfiguration stores a controller's own
 * loop settings. MappingJSON then lays those settings over the template, and the lookup methods
 * return the merged loop. The tests call these in that order on one ConfigurationViewModel, which
 * keeps the state between the calls. A technology id without a template is expected to throw
 * InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Xunit;
using ControllerType = Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerType;
using ControlLoopSetting = Bratero.EnvisionApps.ControllerApp.Models.ControlLoopSetting;
using ControllerConfiguration = Bratero.EnvisionApps.ControllerApp.Models.ControllerConfiguration;
using ControlLoopType = Bratero.EnvisionApps.ControllerApp.Models.ControlLoopType;
using ControlParameter = Bratero.EnvisionApps.ControllerApp.Models.ControlParameter;

namespace ControllerApp.Tests
{
    /// <summary>
    /// The Lite Configurator's embedded templates: the one for a controller type and technology is
    /// loaded, the controller's own settings are laid over it, and a loop's parameters are then
    /// found at their named positions.
    /// </summary>
    public class ConfiguratorTemplateTests
    {
        /// <summary>
        /// Builds the settings for one controller with a single Inhibitor loop that uses the
        /// Setpoint method. The loop has two parameters: Setpoint, which takes the given value, and
        /// HighAlert, which is fixed at 130. This lets a test check both a varied value and a fixed
        /// value after mapping.
        /// </summary>
        static ControllerConfiguration Platform(int controllerId, string setpoint) => new ControllerConfiguration
        {
            ControllerId = controllerId,
            ControlLoopSettings = new List<ControlLoopSetting>
            {
                new ControlLoopSetting
                {
                    // The theory's lookup passes this same id and method name but no loop type
                    // name.
                    ControlLoopType = new ControlLoopType { ControlLoopTypeId = "Inhibitor", ControlMethodName = "Setpoint", ControlLoopTypeName = "Inhibitor" },
                    Parameters = new List<ControlParameter>
                    {
                        new ControlParameter("Setpoint", true, "Setpoint", "ppm", setpoint),
                        new ControlParameter("HighAlert", true, "High alert", "ppm", "130")
                    }
                }
            }
        };

        /// <summary>
        /// Each row is a controller type paired with a technology id that has a template, and every
        /// row must pass the same assertions.
        /// </summary>
        [Theory]
        [InlineData(ControllerType.Obc, 2)]
        [InlineData(ControllerType.Nxc, 7)]
        [InlineData(ControllerType.Nxc, 25)]
        [InlineData(ControllerType.Nxc, 11)]
        [InlineData(ControllerType.Nxc, 6)]
        [InlineData(ControllerType.Nxc, 12)]
        [InlineData(ControllerType.Nxc, 20)]
        [InlineData(ControllerType.Nxc, 21)]
        [InlineData(ControllerType.Nxc, 45)]
        [InlineData(ControllerType.Nxc, 44)]
        [InlineData(ControllerType.Ngc, 1)]
        [InlineData(ControllerType.Ngc, 26)]
        [InlineData(ControllerType.Ngc, 36)]
        [InlineData(ControllerType.CassadyBoiler, 6)]
        [InlineData(ControllerType.Hero, 1)]
        public void TemplateTakesTheControllersValuesAtTheNamedPositions(ControllerType controllerType, int conTechId)
        {
            var configuration = new ConfigurationViewModel();
            configuration.PopulateJson(controllerType, conTechId);
            // Controller 7's settings are added after the template is loaded and before
            // MappingJSON merges them.
            configuration.AddControllerConfiguration(Platform(7, "110"));

            // MappingJSON merges the added settings into the loaded template, and the lookup below
            // returns the merged loop.
            configuration.MappingJSON(true, controllerType);
            var setting = configuration.GetControlLoopSettingByControlLoopIdControllerId(7,
                new ControlLoopType { ControlLoopTypeId = "Inhibitor", ControlMethodName = "Setpoint" }, controllerType);

            // Every controller type in the theory is indexed by the
            // ControlParameterForHeroController positions, so each template must put Setpoint and
            // HighAlert in those same slots.
            var setpoint = setting.Parameters[(int)ControlParameterForHeroController.Setpoint];
            // The parameter name is expected as Setpoint while the value 110 comes from the
            // controller, and OriginalValue is expected to carry the same 110.
            Assert.Equal(("Setpoint", "110", "110"), (setpoint.ParameterName, setpoint.ParameterValue, setpoint.OriginalValue));
            Assert.Equal("130", setting.Parameters[(int)ControlParameterForHeroController.HighAlert].ParameterValue);
            // The merged loop is expected to be flagged to show its configurator parameters.
            Assert.True(setting.ShowHideConfiguratorParameter);
        }

        [Fact]
        public void OnlyLoopsTheTemplateKnowsAreOffered()
        {
            var configuration = new ConfigurationViewModel();
            configuration.PopulateJson(ControllerType.Nxc, 6);
            var platform = Platform(7, "110");
            // An NDM loop using the PID method is added next to the Inhibitor loop, and it is
            // expected to be left out of the offered loops for NXC technology 6.
            platform.ControlLoopSettings.Add(new ControlLoopSetting
            {
                ControlLoopType = new ControlLoopType { ControlLoopTypeId = "NDM", ControlMethodName = "PID" },
                Parameters = new List<ControlParameter>()
            });
            configuration.AddControllerConfiguration(platform);

            var loops = configuration.GetControlLoopByControllerId(7);

            // Only Inhibitor is expected; the loops are copied into a List and then an array only
            // so their ids can be compared in order.
            Assert.Equal(new[] { "Inhibitor" }, Array.ConvertAll(new List<Bratero.EnvisionApps.ControllerApp.Models.ControlLoopType>(loops).ToArray(), l => l.ControlLoopTypeId));
            // Controller 8 was never added, so the lookup is expected to give an empty result
            // rather than throw.
            Assert.Empty(configuration.GetControlLoopByControllerId(8));
        }

        [Fact]
        public void ATechnologyWithoutTemplateIsRefused()
        {
            // NXC technology 99 has no template, so PopulateJson is expected to throw rather than
            // load nothing.
            Assert.Throws<InvalidOperationException>(() => new ConfigurationViewModel().PopulateJson(ControllerType.Nxc, 99));
        }
    }
}
