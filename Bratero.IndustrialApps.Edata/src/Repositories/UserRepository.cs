/*
 * Local persistence for the signed-in user and their permissions. AddOrUpdateUser builds a user
 * entity from the login data plus the current access token, saves it through
 * SaveOrUpdateUserAsync, then replaces the whole permission table. Other members update one
 * column, read the user and permission rows, or wipe every local table.
 */
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Edata.Repositories
{
    public class UserRepository : IUserRepository
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public UserRepository()
        {

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Add or Update User
        /// </summary>
        public async Task AddOrUpdateUser(User loggedInUser, DateTimeOffset expiresOn)
        {
            // The stored user is read first so that RBIImageUploadPreference survives a fresh
            // login. The new entity is otherwise built only from login data; with no stored user
            // the preference is null.
            EdataUserEntity storedUser = await GetUserByIdAsync(loggedInUser.UserId);
            // The token comes from App.UserAccessToken rather than from loggedInUser.
            EdataUserEntity user = new EdataUserEntity
            {
                RBIImageUploadPreference = storedUser?.RBIImageUploadPreference,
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
                UserTypeName = loggedInUser.UserTypeName
            };
            await SaveOrUpdateUserAsync(user);

            // Deletes every permission row, not only this user's, so the table afterwards holds
            // only the permissions from this login.
            await DeleteAllUserPermissionAsync();

            foreach (Permission permissionModel in loggedInUser.Permissions)
            {
                EdataPermissionEntity permissionEntity = new EdataPermissionEntity
                {
                    UserPermissionTypeId = permissionModel.UserPermissionTypeId,
                    PermissionName = permissionModel.PermissionName
                };
                await SaveUserPermissionAsync(permissionEntity);
            }
        }
        public async Task<int> SaveOrUpdateUserAsync(EdataUserEntity userEntity)
        {
            // Matching is by UserId. Copying EdataUserId onto the incoming entity makes the update
            // use the stored row's identifier.
            var existingUser = await GetUserByIdAsync(userEntity.UserId);

            if (existingUser == null)
            {
                // The returned int is the value reported by InsertAsync or UpdateAsync.
                return await SQLiteHelper.DB.InsertAsync(userEntity);
            }
            else
            {
                userEntity.EdataUserId = existingUser.EdataUserId;
                return await SQLiteHelper.DB.UpdateAsync(userEntity);
            }
        }

        public async Task UpdateRBIImageUploadPreference(long userId, string preference)
        {           
           // The ? placeholders are bound in order, preference then userId. Only the preference
           // column changes, and a userId with no row updates nothing.
           await SQLiteHelper.DB.ExecuteAsync("Update EdataUserEntity set RBIImageUploadPreference = ? where UserId = ?", preference, userId);
        }
        private async Task<int> DeleteAllUserPermissionAsync()
        {
            return await SQLiteHelper.DB.DeleteAllAsync<EdataPermissionEntity>();
        }

        /// <summary>
        /// Empties eleven local tables, covering user, permission, site, configuration,
        /// measurement, annotation, reading and sync-action data.
        /// </summary>
        public async Task DeleteAllTablesData()
        {
            await SQLiteHelper.DB.DeleteAllAsync<EdataUserEntity>();
            await SQLiteHelper.DB.DeleteAllAsync<EdataPermissionEntity>();
            await SQLiteHelper.DB.DeleteAllAsync<EdataSitesEntity>();
            await SQLiteHelper.DB.DeleteAllAsync<EdataSubConfigurationEntity>();
            await SQLiteHelper.DB.DeleteAllAsync<EdataMeasurementContextPointEntity>();
            await SQLiteHelper.DB.DeleteAllAsync<EdataMeasurementEntity>();
            await SQLiteHelper.DB.DeleteAllAsync<EdataMeasurementOptionsEntity>();
            await SQLiteHelper.DB.DeleteAllAsync<EdataMeasurementInstanceCalculationMapsEntity>();
            await SQLiteHelper.DB.DeleteAllAsync<EdataContextPointAnnotationEntity>();
            await SQLiteHelper.DB.DeleteAllAsync<EdataMeasurementReadingEntity>();
            await SQLiteHelper.DB.DeleteAllAsync<EdataSyncActionEntity>();
        }

        private async Task<int> SaveUserPermissionAsync(EdataPermissionEntity permissionEntity)
        {
            return await SQLiteHelper.DB.InsertAsync(permissionEntity);
        }

        public async Task<EdataUserEntity> GetUserByIdAsync(long userId)
        {
            // Returns the first row with this UserId, or null.
            return await SQLiteHelper.DB.Table<EdataUserEntity>().Where(i => i.UserId == userId).FirstOrDefaultAsync();
        }

        public async Task<List<EdataPermissionEntity>> GetUserPermissionsAsync()
        {
            // No user filter is applied, because AddOrUpdateUser leaves the table with a single
            // login's permissions.
            return await SQLiteHelper.DB.Table<EdataPermissionEntity>().ToListAsync();
        }

        public async Task<List<EdataUserEntity>> GetUserAsync()
        {
            // Returns every stored user row.
            return await SQLiteHelper.DB.Table<EdataUserEntity>().ToListAsync();
        }
        #endregion
    }
}
