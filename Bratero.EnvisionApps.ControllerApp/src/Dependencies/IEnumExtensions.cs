using System;
using System.Collections.Generic;

namespace Bratero.EnvisionApps.ControllerApp.Dependencies
{
    /// <summary>
    /// All method for end-to-end dependency injection of ApplicationHelper
    /// </summary>
    public interface IEnumExtensions
    {
        /// <summary>
        /// Mehtod to get all values of an enum in a dictionary
        /// </summary>
        /// <param name="enumType"></param>
        /// <returns></returns>
        IDictionary<int, string> ToDictionaryValue(Type enumType);
    }
}
