namespace rPlanControl.Common
{
    /// <summary>Who a planning row belongs to: the company's own workers (Tordevan) or a contractor.</summary>
    public enum ContractorType
    {
        Tordevan,
        Contractor
    }
}
