/*
 * Carries one week of planning to a view as flat properties rather than collections, so each day's
 * values are set and read by name. Besides the week's works and the chosen work, it holds a date
 * both as a DateTime and as a string. Then, for each day, it holds a label, a date string and a
 * tree string, in two sets: one named by weekday and one by position in the week. The positional
 * set also holds a chosen contractor for each day.
 */
using System;
using System.Collections.Generic;
using rPlanControl.dal.Entities;

namespace rPlanControl.dal.Models
{
    /// <summary>A week of planning: the works planned, the chosen one, and per day its label, date and contractor tree.</summary>
    public class WeeklyWorksVM
    {
        public List<Work> WeekWorks { get; set; }
        public Work SelectedWork { get; set; }
        /// <summary>
        /// Date and DateStr are separate values, and nothing here keeps them in step.
        /// </summary>
        public DateTime Date { get; set; }
        public string DateStr { get; set; }

        /// <summary>
        /// Weekday-named set: labels and dates for all seven days, but trees for Monday to Thursday
        /// only.
        /// </summary>
        public string Monday { get; set; }
        public string Tuesday { get; set; }
        public string Wednesday { get; set; }
        public string Thursday { get; set; }
        public string Friday { get; set; }
        public string Saturday { get; set; }
        public string Sunday { get; set; }
        public string MondayDate { get; set; }
        public string TuesdayDate { get; set; }
        public string WednesdayDate { get; set; }
        public string ThursdayDate { get; set; }
        public string FridayDate { get; set; }
        public string SaturdayDate { get; set; }
        public string SundayDate { get; set; }
        public string MondayTree { get; set; }
        public string TuesdayTree { get; set; }
        public string WednesdayTree { get; set; }
        public string ThursdayTree { get; set; }

        /// <summary>
        /// Positional set, FirstDay to SeventhDay, each with its label, date, tree and TreeDropDown
        /// contractor.
        /// </summary>
        public string FirstDay { get; set; }
        public string SecondDay { get; set; }
        public string ThirdDay { get; set; }
        public string FourthDay { get; set; }
        public string FifthDay { get; set; }
        public string SixthDay { get; set; }
        public string SeventhDay { get; set; }
        public string FirstDayDate { get; set; }
        public string SecondDayDate { get; set; }
        public string ThirdDayDate { get; set; }
        public string FourthDayDate { get; set; }
        public string FifthDayDate { get; set; }
        public string SixthDayDate { get; set; }
        public string SeventhDayDate { get; set; }
        public string FirstDayTree { get; set; }
        public string SecondDayTree { get; set; }
        public string ThirdDayTree { get; set; }
        public string FourthDayTree { get; set; }
        public string FifthDayTree { get; set; }
        public string SixthDayTree { get; set; }
        public string SeventhDayTree { get; set; }
        public TreeDropDown FirstDayContractor { get; set; }
        public TreeDropDown SecondDayContractor { get; set; }
        public TreeDropDown ThirdDayContractor { get; set; }
        public TreeDropDown FourthDayContractor { get; set; }
        public TreeDropDown FifthDayContractor { get; set; }
        public TreeDropDown SixthDayContractor { get; set; }
        public TreeDropDown SeventhDayContractor { get; set; }
    }
}
