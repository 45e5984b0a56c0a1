/*
 * View model pairing one email template with a list of templates.
 */
using rPlanControl.dal.Entities;
using System.Collections.Generic;

namespace rPlanControl.Models
{
    public class EmailTemplateVM
    {
        public EmailTemplate Template { get; set; }
        public List<EmailTemplate> List { get; set; }
    }
}
