/*
 * A SignalR hub that adds no methods to the base Hub class.
 */
using Microsoft.AspNetCore.SignalR;

namespace rPlanControl.Common
{
    public class NotificationHub : Hub
    {
    }
}
