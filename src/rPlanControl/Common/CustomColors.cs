/*
 * Declares the class CustomColors, which has no members or behaviour.
 */
namespace rPlanControl.Common
{
    public class CustomColors
    {
    }
}
