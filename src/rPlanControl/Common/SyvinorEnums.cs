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
    }
}
