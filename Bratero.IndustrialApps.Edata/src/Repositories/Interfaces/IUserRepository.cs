/*
 * Declares asynchronous storage of users: a User is saved with an expiry time, then read back as a
 * list, by id or with permissions; it also updates an image-upload preference for one user id and
 * clears all tables.
 */
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialApps.Edata.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Edata.Repositories.Interfaces
{
    public interface IUserRepository
    {
        Task AddOrUpdateUser(User loggedInUser, DateTimeOffset expiresOn);
        Task<List<EdataUserEntity>> GetUserAsync();
        Task<List<EdataPermissionEntity>> GetUserPermissionsAsync();
        Task<EdataUserEntity> GetUserByIdAsync(long userId);
        Task<int> SaveOrUpdateUserAsync(EdataUserEntity userEntity);
        Task UpdateRBIImageUploadPreference(long userId, string preference);
        Task DeleteAllTablesData();
    }
}
