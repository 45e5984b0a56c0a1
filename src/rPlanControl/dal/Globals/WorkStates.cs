namespace rPlanControl.dal.Globals
{
    /// <summary>The states of a work (Work.Status).</summary>
    public enum WorkStates
    {
        NotApproved = 0,
        Executing = 1,
        Stopped = 2,
        Finished = 3
    }
}
