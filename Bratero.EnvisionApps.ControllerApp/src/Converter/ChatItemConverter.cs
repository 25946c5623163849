/*
 * Maps Chat model objects to Telerik chat items and back. Each Chat becomes a TextMessage carrying
 * the original object in Data. Text typed into the chat control becomes a Chat with Type Sender,
 * whose Author is the Receiver of the page's view model.
 */
using System;
using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionApps.ControllerApp.ViewModels;
using Telerik.XamarinForms.ConversationalUI;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp.Converter
{
    public class ChatItemConverter : IChatItemConverter
    {
        public ChatItem ConvertToChatItem(object dataItem, ChatItemConverterContext context)
        {
            if (dataItem != null)
            {
                Chat message = (Chat)dataItem;

                if (message != null)
                {
                    // Data keeps the source Chat so ChatTemplateSelector can read its Type later.
                    var chatItem = new TextMessage()
                    {
                        Author = message.Author,
                        Text = message.Text,
                        Data = dataItem,
                    };
                    return chatItem;
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        public object ConvertToDataItem(object message, ChatItemConverterContext context)
        {
            if (context.Chat != null && context.Chat.BindingContext != null)
            {
                // The chat control's BindingContext must be an AlarmsChatPageViewModel, or this
                // cast throws.
                AlarmsChatPageViewModel viewModel = (AlarmsChatPageViewModel)context.Chat.BindingContext;
                return new Chat { Author = viewModel.Receiver, Text = (string)message, Type = MessageType.Sender };
            }
            else
            {
                return null;
            }
        }
    }
}
