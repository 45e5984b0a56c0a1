namespace rPlanControl.Common
{
    public static class SyvinorEnums
    {
        /// <summary>The events that send an e-mail: a new work, a contractor planned, documentation asked for, a document returned.</summary>
        public enum EventType
        {
            ORDEN_INICIO_OBRA = 1,
            EMAIL_AVISO_CONTRATISTA = 2,
            SOLICITUD_DOCUMENTACION = 3,
            RETORNO_DOCUMENTACION = 5
        }

        /// <summary>The [NAME] tokens an e-mail template may hold.</summary>
        public enum EmailVaribles
        {
            CONTRATISTA,
            FECHA_ACTUAL,
            DOCS_CON_INCIDENCIAS,
            DOCS_SUBEMPRESA,
            DOCS_TIPO_CONTRATISTA,
            DOCS_TRAB_ASALARIADO,
            DOCS_TRAB_AUTONOMO,
            LOCALIZACION,
            FECHA_INICIO_PLAN,
            OBRA,
            TRABAJADOR
        }

        /// <summary>After how long a scheduled e-mail goes: TriggerDuration fortnights, days or hours.</summary>
        public enum EmailTriggerTypes
        {
            QUINZENAL = 1,
            DIARIO = 2,
            PERIODICO = 3
        }

        public enum WeekDays
        {
            Dilluns = 1,
            Dimarts = 2,
            Dimecres = 3,
            Dijous = 4,
            Divendres = 5
        }

        /// <summary>Roles whose users get copies of event e-mails.</summary>
        public enum Roles
        {
            OFICINA_TECNICA = 2,
            SEGURITAT = 5
        }

        /// <summary>A worker's type (Worker.WorkerType).</summary>
        public enum WorkerType
        {
            Salaried = 1,
            Autonomous = 2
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
