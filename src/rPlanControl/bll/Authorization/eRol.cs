namespace rPlanControl.bll.Authorization
{
    /// <summary>The roles that may approve documents, as the security page names them.</summary>
    public enum eRol
    {
        Administrador = 1,
        SUPER_USER = 3
    }
}
