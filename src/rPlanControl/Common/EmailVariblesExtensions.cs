/*
 * Maps each e-mail template variable to the event types that may use it and to the resource key of
 * its label. The event numbers are EventType values (1 new work order, 2 contractor notice, 3
 * documentation request, 5 returned document). CONTRATISTA therefore appears for 2, 3 and 5 but
 * not for the new-work event.
 */
using System.Collections.Generic;
using static rPlanControl.Common.SyvinorEnums;

namespace rPlanControl.Common
{
    public static class EmailVariblesExtensions
    {
        /// <summary>
        /// There is one entry per EmailVaribles member (11 of each), and a new member needs an
        /// entry here or both lookups throw for it.
        /// </summary>
        private static readonly Dictionary<EmailVaribles, (int[] events, string description)> Variables = new Dictionary<EmailVaribles, (int[], string)>
        {
            [EmailVaribles.CONTRATISTA] = (new[] { 2, 3, 5 }, "lblVarContractorName"),
            [EmailVaribles.FECHA_ACTUAL] = (new[] { 1, 2, 3, 5 }, "lblVarCurrentDate"),
            [EmailVaribles.DOCS_CON_INCIDENCIAS] = (new[] { 3, 5 }, "lblVarIncidenceDocuments"),
            [EmailVaribles.DOCS_SUBEMPRESA] = (new[] { 3 }, "lblVarSubcontractorDocuments"),
            [EmailVaribles.DOCS_TIPO_CONTRATISTA] = (new[] { 3 }, "lblVarDocumentListByContractor"),
            [EmailVaribles.DOCS_TRAB_ASALARIADO] = (new[] { 3 }, "lblVarSalariedWorkerDocuments"),
            [EmailVaribles.DOCS_TRAB_AUTONOMO] = (new[] { 3 }, "lblVarFreelanceWorkerDocuments"),
            [EmailVaribles.LOCALIZACION] = (new[] { 1, 2 }, "lblVarWorkLocation"),
            [EmailVaribles.FECHA_INICIO_PLAN] = (new[] { 2 }, "lblVarFirstDayPlanned"),
            [EmailVaribles.OBRA] = (new[] { 1, 2, 5 }, "lblVarWorkName"),
            [EmailVaribles.TRABAJADOR] = (new[] { 5 }, "lblVarWorkerName")
        };

        /// <summary>The event types whose templates may use the variable.</summary>
        public static int[] GetEventTypes(this EmailVaribles variable)
        {
            // The dictionary indexer throws KeyNotFoundException for a value with no entry. The
            // table's own array is returned, so a caller that changes it changes the table for
            // everyone.
            return Variables[variable].events;
        }

        /// <summary>The resource key of the variable's description.</summary>
        public static string GetDescription(this EmailVaribles variable)
        {
            // The result is a resource key such as lblVarWorkName, not display text, so the caller
            // still resolves it through the resources.
            return Variables[variable].description;
        }
    }
}
