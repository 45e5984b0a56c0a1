/*
 * Lists, saves and deletes categories, opening a new context per call, and checks whether any
 * worker day plan still names a category.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;

namespace rPlanControl.bll
{
    public class CategoryService
    {
        private readonly IConfiguration _configuration;

        public CategoryService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public List<Category> GetAll()
        {
            using var context = new RPlanControlContext(_configuration);
            // Categories come back in id order.
            return context.Category.OrderBy(m => m.CategoryId).ToList();
        }

        /// <summary>Adds a new category (CategoryId 0) or updates it.</summary>
        public void CategoryEdit(Category category)
        {
            using var context = new RPlanControlContext(_configuration);
            // With CategoryId 0, Update inserts the category and the database assigns the key.
            context.Category.Update(category);
            context.SaveChanges();
        }

        public void CategoryDelete(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            // A single DELETE runs at once, and a missing id deletes nothing without error.
            context.Category.Where(m => m.CategoryId == id).ExecuteDelete();
        }

        /// <summary>True while a worker's day plan names the category in its comma-separated list.</summary>
        public bool CheckCategoryUse(int id)
        {
            using var context = new RPlanControlContext(_configuration);
            // Commas wrap both the id and the list, so only whole entries match. For example, the
            // list "3,12" becomes ",3,12,", which contains ",12," but not ",1,". A list stored
            // with spaces after its commas would not match.
            string key = "," + id + ",";
            return context.DayWorkWorker.Any(d => ("," + d.Categories + ",").Contains(key));
        }
    }
}
