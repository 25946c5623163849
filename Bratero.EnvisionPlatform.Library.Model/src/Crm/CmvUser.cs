/*
 * Holds a user's Guid Id and Name; the empty constructor leaves both unset for callers to assign.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model.Crm
{
    public class CmvUser
    {
        /// <summary>
        ///     Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        ///     Name
        /// </summary>
        public string Name { get; set; }

        public CmvUser()
        {

        }
    }


}
