/*
 * Extends UserEntity with a UserPreference and a Permissions list. ValidatePermissions reads
 * AuthAttribute requirements from a method by reflection and compares them with the user's
 * permission type ids. When handed the MoveNext-style method of an async state machine, it uses
 * ExtractMethodFromAsyncMethod to find the declaring async method. SetCulture, SetUOM and
 * SetUserPreference apply preferences, and the culture changes affect only the calling thread.
 */
using Bratero.CorePlatform.Library.Base.Users;
using Bratero.CorePlatform.Library.Entity.Users;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Bratero.CorePlatform.Library.Model.Users
{
    public class User : UserEntity
    {
        public UserPreference UserPreference { get; set; }
        /// <summary>
        /// Starts empty, so any attribute with a non-empty permission list is denied until
        /// permissions are added.
        /// </summary>
        public List<Permission> Permissions { get; set; } = new List<Permission>();

        public User()
        {
        }
        /// <summary>
        /// Passes cdmUserNo 0 to the next overload, which passes helpDeskRoleTypeId 0 to the full
        /// constructor, so UserPreference gets created.
        /// </summary>
        public User(long userId, string federationIdentifier, string lastName, string firstName,
                string middleName, string emailAddress,
                int userTypeId, int userStatusTypeId, string culture, string currencyCode)
            : this(userId, federationIdentifier, lastName, firstName, middleName, emailAddress, userTypeId, 0, userStatusTypeId, culture, currencyCode)
        {

        }
        /// <summary>
        /// Calls the base constructor directly with modifiedOn, so UserPreference stays null here,
        /// as it does with the parameterless constructor.
        /// </summary>
        public User(long userId, string federationIdentifier, string lastName, string firstName, string middleName, string emailAddress, int userTypeId, int userStatusTypeId, string culture, string currencyCode, DateTime modifiedOn)
        : base(userId, federationIdentifier, lastName, firstName, middleName, emailAddress, userTypeId, userStatusTypeId, culture, currencyCode, modifiedOn)
        {
        }

        public User(long userId, string federationIdentifier, string lastName, string firstName, string middleName, string emailAddress,
                    int userTypeId, int? cdmUserNo, int userStatusTypeId, string culture, string currencyCode)
                    : this(userId, federationIdentifier, lastName, firstName, middleName, emailAddress, userTypeId, cdmUserNo, userStatusTypeId, 0, culture, currencyCode)
        {
        }
        /// <summary>
        /// This is the only constructor that builds UserPreference, from culture and currencyCode;
        /// the two overloads above reach it by chaining.
        /// </summary>
        public User(long userId, string federationIdentifier, string lastName, string firstName, string middleName, string emailAddress,
            int userTypeId, int? cdmUserNo, int userStatusTypeId, int helpDeskRoleTypeId, string culture, string currencyCode)
        : base(userId, federationIdentifier, lastName, firstName, middleName, emailAddress, userTypeId, cdmUserNo, userStatusTypeId, culture, currencyCode)
        {
            UserPreference = new UserPreference(culture, currencyCode);
        }

        /// <summary>
        /// Returns true when any one attribute requires only ids the user holds, so ids within an
        /// attribute are all needed but attributes are alternatives. Example: the user holds 1, 2
        /// and 5, so an attribute with [1,2] passes while [1,3] fails. With no attributes the
        /// result is false, and an attribute with an empty list passes.
        /// </summary>
        public bool ValidatePermissions(MethodBase method)
        {
            var authAttribute = method.GetCustomAttributes(typeof(AuthAttribute), true) as AuthAttribute[];

            // For an async state machine method, the attributes sit on the async method that
            // declared the machine, so the lookup is retried there.
            if (authAttribute.Length == 0 && typeof(IAsyncStateMachine).IsAssignableFrom(method.DeclaringType))
            {
                method = ExtractMethodFromAsyncMethod(method);
                authAttribute = method.GetCustomAttributes(typeof(AuthAttribute), true) as AuthAttribute[];

            }

            var curPermission = Permissions.Select(s => s.UserPermissionTypeId).ToArray();

            foreach (var attrib in authAttribute)
            {
                var authPermission = attrib.Permissions;
                // Intersect removes duplicates, so a required list that repeats an id, such as
                // [1,1], never reaches its Length and fails.
                if (authPermission.Intersect(curPermission).Count() == authPermission.Length)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches the enclosing type of the state machine for the method whose
        /// AsyncStateMachineAttribute names that machine type. GetMethods without binding flags
        /// returns only public methods, so Single throws when the async method is non-public or
        /// when nothing matches.
        /// </summary>
        public MethodBase ExtractMethodFromAsyncMethod(MethodBase asyncMethod)
        {
            var generatedType = asyncMethod.DeclaringType;

            var originalMethod = generatedType.DeclaringType.GetMethods()
                .Select(methodInfo => new { methodInfo, attr = methodInfo.GetCustomAttribute<AsyncStateMachineAttribute>() })
                .Where(d => d.attr != null && d.attr.StateMachineType == generatedType).Select(d => d.methodInfo).Single();

            return originalMethod;
        }

        /// <summary>
        /// A non-empty culture is stored and set as the thread's culture and UI culture; an unknown
        /// name makes CultureInfo throw. If either name then starts with ar, only the formatting
        /// culture becomes en-US. Example: ar-SA leaves CurrentUICulture at ar-SA and sets
        /// CurrentCulture to en-US. webUserCulture must not be null.
        /// </summary>
        public void SetCulture(string culture, string webUserCulture = "")
        {
            if (!String.IsNullOrEmpty(culture))
            {
                Culture = culture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            }

            if (webUserCulture.StartsWith("ar") || (culture != null && culture.StartsWith("ar")))
            {
                // Date-time in gregorian calendar. No need to set Culture again
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
            }
        }

        /// <summary>
        /// Null leaves the unit untouched. A value requires UserPreference to be non-null, which
        /// the parameterless and modifiedOn constructors do not ensure.
        /// </summary>
        public void SetUOM(UnitsOfMeasureType? uom)
        {
            if (uom != null)
            {
                this.UserPreference.UnitsOfMeasure = uom;
            }
        }

        /// <summary>
        /// Sets the culture first, then the unit. webUserCulture keeps its empty default, so only
        /// culture can trigger the en-US switch.
        /// </summary>
        public void SetUserPreference(string culture, UnitsOfMeasureType? uom)
        {
            SetCulture(culture);
            SetUOM(uom);
        }
    }
}
