/*
 * Prism pub-sub event whose payload is the MSAL AuthenticationResult of a sign-in.
 */
using Microsoft.Identity.Client;
using Prism.Events;

namespace Bratero.IndustrialApps.Library.AppCore.Events
{
    public class UserAuthenticatedEvent : PubSubEvent<AuthenticationResult>
    {
    }
}
