namespace rPlanControl.Common
{
    public static class SyvinorEvents
    {
        /// <summary>Event types whose template editor differs: the new work (no contractor), the periodic documentation request (weekday), the returned document (sent at once).</summary>
        public enum CreationTemplateTypes
        {
            PreSaveRollType = 1,
            AutomaticMonthly = 3,
            TenderEndClosing = 5
        }
    }
}
