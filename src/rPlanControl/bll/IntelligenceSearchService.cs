/*
 * Runs the search box's look-ups over works, workers and subcontractors, each with its own
 * context. Every search term is trimmed and wrapped in % wildcards for EF.Functions.Like, so it
 * matches anywhere within the column. The field argument picks the column to search, and for
 * subcontractor phones, mode 1 keeps only the number's last nine characters.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using rPlanControl.dal;
using rPlanControl.dal.Entities;

namespace rPlanControl.bll
{
    /// <summary>The search box's look-ups; every text match is a case-insensitive "contains".</summary>
    public class IntelligenceSearchService
    {
        private readonly IConfiguration _configuration;

        public IntelligenceSearchService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        private static string Pattern(string text)
        {
            // For example, " ab " becomes "%ab%". A null text throws on Trim.
            return "%" + text.Trim() + "%";
        }

        public List<Work> SearchWorkByName(string text)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Work.Where(w => EF.Functions.Like(w.Alias, Pattern(text))).ToList();
        }

        public List<Work> SearchWorkByCode(string text)
        {
            using var context = new RPlanControlContext(_configuration);
            return context.Work.Where(w => EF.Functions.Like(w.Code, Pattern(text))).ToList();
        }

        /// <summary>field "TN": the identity number; "Name": name or surnames.</summary>
        public List<Worker> SearchAllWorker(string text, string field, int mode)
        {
            using var context = new RPlanControlContext(_configuration);
            string pattern = Pattern(text);
            // Any field other than "TN" searches Names or Surnames, so one pattern can match
            // either one.
            return context.Worker.Where(w => field == "TN" ? EF.Functions.Like(w.Dninumber, pattern)
                : EF.Functions.Like(w.Names, pattern) || EF.Functions.Like(w.Surnames, pattern)).ToList();
        }

        /// <summary>field "Email", "Phone" (mode 1: a number with its country prefix, of which the last nine digits count), "TN" (the CIF) or "Name".</summary>
        public List<SubContractor> SearchAllSubContractor(string text, string field, int mode)
        {
            using var context = new RPlanControlContext(_configuration);
            // For example, "34600123456" becomes "600123456". A text shorter than nine characters
            // throws ArgumentOutOfRangeException.
            string pattern = Pattern(field == "Phone" && mode == 1 ? text.Substring(text.Length - 9) : text);
            return context.SubContractor.Where(s =>
                field == "Email" ? EF.Functions.Like(s.Email, pattern)
                : field == "Phone" ? EF.Functions.Like(s.ContactPhone.Replace(" ", ""), pattern)
                : field == "TN" ? EF.Functions.Like(s.Cif, pattern)
                : EF.Functions.Like(s.Name, pattern) || EF.Functions.Like(s.CommercialName, pattern)).ToList();
        }
    }
}
