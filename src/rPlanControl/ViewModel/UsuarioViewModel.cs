/*
 * Login form model; [Required] marks either field invalid when it is null, empty or whitespace.
 */
using System.ComponentModel.DataAnnotations;

namespace rPlanControl.ViewModel
{
    public class UsuarioViewModel
    {
        [Required]
        public string UserName { get; set; }

        [Required]
        public string Password { get; set; }
    }
}
