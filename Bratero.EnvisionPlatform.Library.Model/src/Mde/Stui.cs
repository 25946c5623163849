using Bratero.EnvisionPlatform.Library.Entity.Mde;
using System;
using System.Text;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// Defines the <see cref="Stui" />.
    /// </summary>
    public class Stui : StuiEntity
    {
        /// <summary>
        /// Parameterless constructor leaves StuiName unset, so no localized name is resolved.
        /// </summary>
        public Stui()
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Stui"/> class.
        /// </summary>
        /// <param name="stuiId">The stuiId<see cref="int"/>.</param>
        /// <param name="typeId">The typeId<see cref="short"/>.</param>
        /// <param name="resourceKey">The resourceKey<see cref="string"/>.</param>
        /// <param name="defaultName">The defaultName<see cref="string"/>.</param>
        public Stui(int stuiId, short typeId, string resourceKey, string defaultName)
            :
            base(stuiId, typeId, resourceKey, defaultName)
        {
            if (!String.IsNullOrWhiteSpace(ResourceKey))
            {
                // Keys are looked up with a "Stui_" prefix, so a ResourceKey of "Pump" reads the
                // entry "Stui_Pump".
                StuiName = Resources.ResourceManager.GetString("Stui_" + ResourceKey);
            }
            else
            {
                // Blank or missing keys fall back to the default name passed to the base
                // constructor.
                StuiName = StuiDefaultName;
            }
        }



        /// <summary>
        /// Gets or sets the StuiName.
        /// </summary>
        public string StuiName { get; set; }



    }
}
