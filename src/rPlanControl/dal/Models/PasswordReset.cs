/*
 * The password, the account's e-mail and the reset token, sent together.
 */
namespace rPlanControl.dal.Models
{
    public class PasswordReset
    {
        public string Password { get; set; }
        public string Email { get; set; }
        public string Token { get; set; }
    }
}
