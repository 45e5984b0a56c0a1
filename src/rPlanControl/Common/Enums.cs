namespace rPlanControl.Common
{
    public static class Enums
    {
        /// <summary>Role ids as users hold them.</summary>
        public enum UserTypes
        {
            Contratista = 4
        }

        /// <summary>What an ActionsLog row records.</summary>
        public enum TypeActionsLog
        {
            Created = 1,
            Modified = 2,
            Deleted = 3,
            Marked = 4,
            Unmarked = 5,
            Edited = 6,
            Downloads = 7
        }
    }
}
