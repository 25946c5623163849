/*
 * Picks a message template for each chat item from the Chat model that ChatItemConverter stores in
 * the item's Data. Receiver messages get ReceiverMessageTemplate, and all other types get
 * SenderMessageTemplate.
 */
using Bratero.EnvisionApps.ControllerApp.Models;
using System;
using Telerik.XamarinForms.ConversationalUI;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Helpers
{
    public class ChatTemplateSelector : ChatItemTemplateSelector
    {
        public DataTemplate ReceiverMessageTemplate { get; set; }
        public DataTemplate SenderMessageTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            Chat itemAmount;
            // Expects item to be a ChatItem whose Data is a Chat; otherwise itemAmount is null.
            itemAmount = (item as Telerik.XamarinForms.ConversationalUI.ChatItem).Data as Chat;
            if (itemAmount.Type == MessageType.Receiver)
            {
                return ReceiverMessageTemplate;
            }
            else
            {
                return SenderMessageTemplate;
            }
        }
    }
}
