/*
 * Caches the signed-in user, their permissions and the access token in the local SQLite database,
 * and can wipe every local table. AddOrUpdateUser maps the user model to a row and saves it
 * through SaveOrUpdateUserAsync. It then empties the permissions table and refills it with this
 * user's permissions, so the table holds only the last saved user's set. GetUserByIdAsync drives
 * both the insert-or-update choice and the carry-over of the stored RBI image upload preference.
 */
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces; 

namespace Bratero.Industrial.Mobile.Edata.Edata.Repositories
{
    public class UserRepository : IUserRepository
    {
        public UserRepository()
        {
        }

        public async Task AddOrUpdateUser(User loggedInUser, DateTimeOffset expiresOn)
        {
            // The stored row is read before the new one is built so that its
            // RBIImageUploadPreference survives the overwrite; with no stored user the preference
            // becomes null.
            var existingUser = await GetUserByIdAsync(loggedInUser.UserId).ConfigureAwait(false);
            // UserToken takes whatever App.UserAccessToken holds at the moment this runs,
            // alongside the given expiry.
            var user = new EdataUserEntity()
            {
                FederationIdentifier = loggedInUser.FederationIdentifier,
                FirstName = loggedInUser.FirstName,
                LastName = loggedInUser.LastName,
                MiddleName = loggedInUser.MiddleName,
                UserId = loggedInUser.UserId,
                Culture = loggedInUser.Culture,
                EmailAddress = loggedInUser.EmailAddress,
                UserCountry = loggedInUser.UserCountry,
                UserStatusType = loggedInUser.UserStatusType,
                UserType = loggedInUser.UserType,
                UserToken = App.UserAccessToken,
                TokenExpiration = expiresOn,
                UserTypeName = loggedInUser.UserTypeName,
                RBIImageUploadPreference = existingUser?.RBIImageUploadPreference,
            };
            await SaveOrUpdateUserAsync(user).ConfigureAwait(false);

            // Clear User Permission Table
            await DeleteAllUserPermissionAsync().ConfigureAwait(false);
            // Builds one permission row per item of loggedInUser.Permissions, after the table has
            // already been emptied. An empty permission list leaves the table empty.
            List <EdataPermissionEntity> list = loggedInUser.Permissions.Select(item => new EdataPermissionEntity()
            {
                UserPermissionTypeId = item.UserPermissionTypeId,
                PermissionName = item.PermissionName
            }).ToList();

            await SaveUserPermissionsAsync(list).ConfigureAwait(false);
        }

        private async Task SaveUserPermissionsAsync(List<EdataPermissionEntity> permissionEntities)
        {
            // Inserts one row at a time in list order, awaiting each insert before the next.
            foreach(var item in permissionEntities)
            {
                await SaveUserPermissionAsync(item).ConfigureAwait(false);
            }
        }

        public async Task<int> SaveOrUpdateUserAsync(EdataUserEntity userEntity)
        {
            // Looks the user up again by UserId to choose insert or update. Returns the row count
            // SQLite reports for whichever of the two ran.
            var user = await GetUserByIdAsync(userEntity.UserId);
            if (user == null)
            {
                var result = await SQLiteHelper.DB.InsertAsync(userEntity);
                return result;
            }

            var updateResult =  await SQLiteHelper.DB.UpdateAsync(userEntity);
            return updateResult;
        }

        public async Task UpdateRBIImageUploadPreference(long userId, string preference)
        {
            // Parameterised raw SQL changes only this column for the matching UserId and leaves
            // the rest of the row as it is. If no row matches, nothing changes.
            await SQLiteHelper.DB.ExecuteAsync("Update EdataUserEntity set RBIImageUploadPreference = ? where UserId = ?", preference, userId);
        }
        
        private async Task<int> DeleteAllUserPermissionAsync()
        {
            var count = await SQLiteHelper.DB.DeleteAllAsync<EdataPermissionEntity>().ConfigureAwait(false);
            return count;
        }

        public async Task DeleteAllTablesData()
        {
            // All eleven deletions are started before any is awaited. Task.WhenAll completes once
            // every one has finished and rethrows if any of them failed.
            var taskList = new List<Task>();
            taskList.Add(SQLiteHelper.DB.DeleteAllAsync<EdataUserEntity>());
            taskList.Add(SQLiteHelper.DB.DeleteAllAsync<EdataPermissionEntity>());
            taskList.Add(SQLiteHelper.DB.DeleteAllAsync<EdataSitesEntity>());
            taskList.Add(SQLiteHelper.DB.DeleteAllAsync<EdataSubConfigurationEntity>());
            taskList.Add(SQLiteHelper.DB.DeleteAllAsync<EdataMeasurementContextPointEntity>());
            taskList.Add(SQLiteHelper.DB.DeleteAllAsync<EdataMeasurementEntity>());
            taskList.Add(SQLiteHelper.DB.DeleteAllAsync<EdataMeasurementOptionsEntity>());
            taskList.Add(SQLiteHelper.DB.DeleteAllAsync<EdataMeasurementInstanceCalculationMapsEntity>());
            taskList.Add(SQLiteHelper.DB.DeleteAllAsync<EdataContextPointAnnotationEntity>());
            taskList.Add(SQLiteHelper.DB.DeleteAllAsync<EdataMeasurementReadingEntity>());
            taskList.Add(SQLiteHelper.DB.DeleteAllAsync<EdataSyncActionEntity>());
            await Task.WhenAll(taskList).ConfigureAwait(false);
        }
        
        private async Task<int> SaveUserPermissionAsync(EdataPermissionEntity permissionEntity)
        {
            var result = await SQLiteHelper.DB.InsertAsync(permissionEntity);
            return result;
        }

        public async Task<EdataUserEntity?> GetUserByIdAsync(long userId)
        {
            // Returns null when no row has this UserId.
            var user = await SQLiteHelper.DB.Table<EdataUserEntity>().FirstOrDefaultAsync(i => i.UserId == userId).ConfigureAwait(false);
            return user;
        }

        public async Task<List<EdataPermissionEntity>?> GetUserPermissionsAsync()
        {
            var userPermissions = await SQLiteHelper.DB.Table<EdataPermissionEntity>().ToListAsync().ConfigureAwait(false);
            return userPermissions;
        }

        public async Task<List<EdataUserEntity>?> GetUserAsync()
        {
            // Returns every stored user row, or an empty list when none is saved.
            var userPermissions = await SQLiteHelper.DB.Table<EdataUserEntity>().ToListAsync().ConfigureAwait(false);
            return userPermissions;
        }
    }
}
