using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;

namespace rPlanControl.bll
{
    public class UsuarioService
    {
        private readonly IConfiguration _configuration;

        public UsuarioService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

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

        private bool SetLocked(string code, bool locked)
        {
            using var context = new RPlanControlContext(_configuration);
            User user = context.User.FirstOrDefault(u => u.Code == code);
            if (user == null)
            {
                return false;
            }
            user.IsLocked = locked;
            return context.SaveChanges() > 0;
        }
    }
}
