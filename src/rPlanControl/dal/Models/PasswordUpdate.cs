/*
 * A password change: old and new password plus Codigo.
 */
namespace rPlanControl.dal.Models
{
    public class PasswordUpdate
    {
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
        public string Codigo { get; set; }
    }
}
