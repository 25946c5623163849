/*
 * Checks User.ValidatePermissions against the Auth attributes on a method. Access is granted when
 * the user holds every permission listed in at least one attribute. Guarded has two attributes
 * that act as alternatives. GuardedAsync returns what GetCurrentMethod sees inside an async
 * method, its state machine's MoveNext, so the check must find the Auth attribute through it.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Bratero.CorePlatform.Library.Base.Users;
using Bratero.CorePlatform.Library.Model.Users;
using Xunit;

namespace Core.Tests
{
    public class UserPermissionTests
    {
        [Auth(UserPermissionType.Wsi_Dashboard, UserPermissionType.Wq_Dashboard)]
        [Auth(UserPermissionType.Omni_Dashboard)]
        private static void Guarded() { }

        [Auth(UserPermissionType.Wq_Dashboard)]
        public static async Task<MethodBase> GuardedAsync()
        {
            await Task.Yield();
            return MethodBase.GetCurrentMethod();
        }

        private static User With(params UserPermissionType[] permissions)
        {
            var user = new User();
            foreach (var p in permissions)
            {
                // Each permission is stored with the enum's integer value as its id and the enum
                // name as its text.
                user.Permissions.Add(new Permission((int)p, p.ToString()));
            }
            return user;
        }

        /// <summary>
        /// NonPublic and Static are needed because Guarded is private and static.
        /// </summary>
        private static MethodBase Method(string name) =>
            typeof(UserPermissionTests).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// The rows cover both permissions of the first attribute, the single permission of the
        /// second, half of the first attribute, and no permissions at all.
        /// </summary>
        public static IEnumerable<object[]> Cases => new[]
        {
            new object[] { new[] { UserPermissionType.Wsi_Dashboard, UserPermissionType.Wq_Dashboard }, true },
            new object[] { new[] { UserPermissionType.Omni_Dashboard }, true },
            new object[] { new[] { UserPermissionType.Wsi_Dashboard }, false },
            new object[] { new UserPermissionType[0], false },
        };

        [Theory]
        [MemberData(nameof(Cases))]
        public void ValidatePermissions_NeedsAllPermissionsOfOneAuthAttribute(UserPermissionType[] granted, bool allowed)
        {
            Assert.Equal(allowed, With(granted).ValidatePermissions(Method(nameof(Guarded))));
        }

        [Fact]
        public async Task ValidatePermissions_FindsAuthOfAsyncMethodFromItsStateMachine()
        {
            // Inside an async method, GetCurrentMethod returns MoveNext, not GuardedAsync itself.
            MethodBase moveNext = await GuardedAsync();

            Assert.Equal("MoveNext", moveNext.Name);
            Assert.True(With(UserPermissionType.Wq_Dashboard).ValidatePermissions(moveNext));
            // Wsi_Dashboard is not listed on GuardedAsync, so it must be denied.
            Assert.False(With(UserPermissionType.Wsi_Dashboard).ValidatePermissions(moveNext));
        }
    }
}
