/*
 * Manages users, roles and role permissions through the application's Entity Framework context.
 * Each method opens its own RPlanControlContext from the stored configuration and disposes it
 * before returning, so returned entities are no longer tracked. Locking and unlocking both go
 * through SetLocked. A password reset needs UpdateToken to store a token first; ResetPassword then
 * uses that token once and clears it. SaveGroupRolePermissions replaces a role's permissions
 * within one group, reusing GetPermissionsForGroupByRoleId to find the rows to remove.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;
using rPlanControl.dal.ManagersDAO;
using rPlanControl.dal.Models;

namespace rPlanControl.bll
{
    public class UsuarioService
    {
        private readonly IConfiguration _configuration;

        public UsuarioService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// Compares the stored Password with hash exactly as given, so the caller passes it in its
        /// stored form; returns null when code or hash differ.
        /// </summary>
        public User CheckUser(string userName, string hash)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.User.FirstOrDefault(u => u.Code == userName && u.Password == hash);
        }

        public User SelectUser(string code)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.User.FirstOrDefault(u => u.Code == code);
        }

        public List<int> GetPermissionsByRoleId(int roleId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.RolePermision.Where(r => r.RoleId == roleId).Select(r => r.PermissionId).ToList();
        }

        public bool LockedAccount(string code)
        {
            return SetLocked(code, true);
        }

        public bool UnLockAccount(string code)
        {
            return SetLocked(code, false);
        }

        public List<string> GetEmailListByUserRole(int roleId)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.User.Where(u => u.RoleId == roleId && u.Email != null).Select(u => u.Email).ToList();
        }

        public List<User> GetAllUsuario()
        {
            using var context = new RPlanControlContext(_configuration);
            // Include loads each user's Role now, because the context is disposed before the
            // caller reads it.
            return context.User.Include(u => u.Role).OrderBy(u => u.Name).ToList();
        }

        public User GetUserById(int id)
        {
            return new UsuarioDAO(_configuration).GetUserById(id);
        }

        public bool SaveUsuario(User user)
        {
            return new UsuarioDAO(_configuration).SaveUsuario(user);
        }

        public bool DeleteUsuario(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            // ExecuteDelete runs one DELETE in the database without loading rows or calling
            // SaveChanges; the method returns true even when no row matched.
            context.User.Where(u => u.UserId == id).ExecuteDelete();
            return true;
        }

        /// <summary>True while a user with this id exists.</summary>
        public bool CheckCurrentUser(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.User.Any(u => u.UserId == id);
        }

        /// <summary>Gives the user with this e-mail a new verification token; false when there is none.</summary>
        public bool UpdateToken(string token, string email)
        {
            using var context = new RPlanControlContext(_configuration);
            User user = context.User.FirstOrDefault(u => u.Email == email);
            if (user == null)
            {
                return false;
            }
            user.Token = token;
            context.SaveChanges();
            return true;
        }

        /// <summary>Sets the password of the user whose e-mail and token match; the user's id, or 0.</summary>
        public int ResetPassword(PasswordReset reset)
        {
            using var context = new RPlanControlContext(_configuration);
            // Under EF Core null semantics a null reset.Token would match users whose Token is
            // null; the extra test keeps those users from being reset.
            User user = context.User.FirstOrDefault(u => u.Email == reset.Email && u.Token == reset.Token && u.Token != null);
            if (user == null)
            {
                return 0;
            }
            user.Password = reset.Password;
            // Clearing the token makes it single-use; another reset needs a new token from
            // UpdateToken.
            user.Token = null;
            context.SaveChanges();
            return user.UserId;
        }

        public bool CheckPermissionForRoleIdAndPermitName(int roleId, string permissionName)
        {
            using var context = new RPlanControlContext(_configuration);
            // Both conditions run as one query with a subquery; true only when the role has a
            // permission whose Name matches.
            return context.RolePermision.Any(r => r.RoleId == roleId && context.Permission.Any(p => p.PermissionId == r.PermissionId && p.Name == permissionName));
        }

        public List<Permission> GetPermissionsForGroup(string groupName)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Permission.Where(p => p.GroupName == groupName).OrderBy(p => p.PermissionId).ToList();
        }

        public List<RolePermision> GetPermissionsForGroupByRoleId(int roleId, string groupName)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.RolePermision.Where(r => r.RoleId == roleId && context.Permission.Any(p => p.PermissionId == r.PermissionId && p.GroupName == groupName)).ToList();
        }

        /// <summary>The role's permissions in the group become exactly the given ones.</summary>
        public bool SaveGroupRolePermissions(int roleId, List<string> permissionIds, string groupName)
        {
            using var context = new RPlanControlContext(_configuration);
            // The rows come from another, already disposed context; RemoveRange attaches them here
            // as Deleted, and nothing is removed before SaveChanges.
            context.RolePermision.RemoveRange(GetPermissionsForGroupByRoleId(roleId, groupName));
            // int.Parse throws on a non-numeric id such as "x", before SaveChanges, so the pending
            // removals are dropped too.
            List<int> ids = permissionIds.Select(int.Parse).ToList();
            // Only ids that exist in this group are added, each once: for ["2", "2", "9"] with 9
            // in another group, one row for permission 2 is created.
            foreach (int id in context.Permission.Where(p => p.GroupName == groupName && ids.Contains(p.PermissionId)).Select(p => p.PermissionId).ToList())
            {
                context.RolePermision.Add(new RolePermision { RoleId = roleId, PermissionId = id });
            }
            // A single SaveChanges applies the removals and the additions together.
            context.SaveChanges();
            return true;
        }

        private bool SetLocked(string code, bool locked)
        {
            using var context = new RPlanControlContext(_configuration);
            User user = context.User.FirstOrDefault(u => u.Code == code);
            if (user == null)
            {
                return false;
            }
            user.IsLocked = locked;
            // Change tracking ignores an unchanged value, so locking an already locked user saves
            // no rows and returns false, as does an unknown code.
            return context.SaveChanges() > 0;
        }
    }
}
