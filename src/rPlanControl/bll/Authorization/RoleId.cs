namespace rPlanControl.bll.Authorization
{
    /// <summary>The roles that may approve documents.</summary>
    public enum RoleId
    {
        ADMIN = 1,
        AUTHORISED_PERSON = 3
    }
}
