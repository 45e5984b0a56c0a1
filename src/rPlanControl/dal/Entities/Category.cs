/*
 * Stores a category; GetAllCategory lists these by Name.
 */
using System;
using System.Collections.Generic;

namespace rPlanControl.dal.Entities
{
    public partial class Category
    {
        public int CategoryId { get; set; }
        public string Name { get; set; }
    }
}
