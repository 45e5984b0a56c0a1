namespace rPlanControl.Common
{
    public static class SyvinorEnums
    {
        public enum EventType
        {
            ORDEN_INICIO_OBRA = 1,
            SOLICITUD_DOCUMENTACION = 2,
            RETORNO_DOCUMENTACION = 3,
            EMAIL_AVISO_CONTRATISTA = 4
        }

        public enum EmailStatus
        {
            RESCHEDULED = 0,
            SENT = 1
        }

        /// <summary>A work's colour; the name gives the CSS class bg-name.</summary>
        public enum BackgroundColor
        {
            primary = 1,
            danger = 2,
            info = 3,
            success = 4,
            purple = 5,
            pink = 6,
            inverse = 7,
            warning = 8
        }

        /// <summary>System.DayOfWeek by the resource key of its short name.</summary>
        public enum CatalanDayOfWeek
        {
            sun = 0,
            mon = 1,
            tue = 2,
            wed = 3,
            thu = 4,
            fri = 5,
            sat = 6
        }

        /// <summary>What of the works page is kept in the session.</summary>
        public enum WorkState
        {
            Filter = 0,
            Toggle = 1,
            Search = 2
        }
    }
}
