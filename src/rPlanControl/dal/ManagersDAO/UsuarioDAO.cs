/*
 * Reads and writes users. Each call opens its own RPlanControlContext from the configuration and
 * disposes it when the method returns, so no tracked entity is shared between calls. Saving, code
 * and e-mail checks, and password changes are separate calls; SaveUsuario does no uniqueness check
 * itself.
 */
using System.Linq;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal.Entities;
using rPlanControl.dal.Models;

namespace rPlanControl.dal.ManagersDAO
{
    public class UsuarioDAO
    {
        private readonly IConfiguration _configuration;

        public UsuarioDAO(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public User GetUserById(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            // Find returns null when no user has this id.
            return context.User.Find(id);
        }

        /// <summary>Adds a new user (its UserId is filled in) or updates the posted fields of an existing one; the password only when one is given.</summary>
        public bool SaveUsuario(User user)
        {
            using var context = new RPlanControlContext(_configuration);
            // An id of 0 marks a new user; any other id must already exist.
            if (user.UserId == 0)
            {
                context.User.Add(user);
            }
            else
            {
                User stored = context.User.Find(user.UserId);
                // When the id is not found, nothing is saved and the method returns false.
                if (stored == null)
                {
                    return false;
                }
                // Only these fields are copied, so Token, IsLocked and PasswordExpiryDate keep
                // their stored values.
                stored.Code = user.Code;
                stored.Name = user.Name;
                stored.Email = user.Email;
                stored.RoleId = user.RoleId;
                stored.ContractorId = user.ContractorId;
                // Only null keeps the old password; an empty string is not null and replaces it.
                stored.Password = user.Password ?? stored.Password;
            }
            context.SaveChanges();
            return true;
        }

        public bool CheckCodigoExistence(string codigo)
        {
            using var context = new RPlanControlContext(_configuration);
            // True when any user has exactly this code.
            return context.User.Any(u => u.Code == codigo);
        }

        public bool CheckUserEmailExistence(string email)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.User.Any(u => u.Email == email);
        }

        /// <summary>Sets the new password when the old one matches the user's.</summary>
        public bool UpdatePassword(PasswordUpdate update)
        {
            using var context = new RPlanControlContext(_configuration);
            // Both the code and the old password must match a single row; a wrong old password
            // gives null here.
            User user = context.User.FirstOrDefault(u => u.Code == update.Codigo && u.Password == update.OldPassword);
            if (user == null)
            {
                return false;
            }
            // Only Password changes; PasswordExpiryDate is left as it is.
            user.Password = update.NewPassword;
            context.SaveChanges();
            return true;
        }
    }
}
