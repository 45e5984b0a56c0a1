using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Configuration;

namespace rPlanControl.dal.Models
{
    /// <summary>The items of the drop-down lists the pages show.</summary>
    public class DropdownListItems
    {
        private readonly IConfiguration _configuration;

        public DropdownListItems(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public List<SelectListItem> GetAllRoles()
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Role.OrderBy(r => r.RoleId).Select(r => new SelectListItem { Value = r.RoleId.ToString(), Text = r.Name }).ToList();
        }

        public List<SelectListItem> GetAllSubContractors()
        {
            using var context = new RPlanControlContext(_configuration);
            return context.SubContractor.OrderBy(s => s.Name).Select(s => new SelectListItem { Value = s.SubContractorId.ToString(), Text = s.Name }).ToList();
        }

        public List<SelectListItem> GetAllUserGroups()
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Permission.Select(p => p.GroupName).Distinct().OrderBy(g => g).Select(g => new SelectListItem { Value = g, Text = g }).ToList();
        }
    }
}
