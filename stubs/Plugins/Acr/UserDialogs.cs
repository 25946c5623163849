// Stand-in for Acr.UserDialogs: alerts, confirmations and the loading indicator, shown through
// Plugins.DialogConsole; confirmations are answered from its queue (OK when it is empty).
using System;
using System.Threading.Tasks;
using Plugins;

namespace Acr.UserDialogs
{
    /// <summary>
    /// Prints alerts, confirmations and the loading indicator through DialogConsole and never waits
    /// for a tap, unlike Acr.UserDialogs, whose AlertAsync and ConfirmAsync finish only when the
    /// user closes the dialog; confirmations take the next queued answer, OK when none.
    /// </summary>
    public class AlertConfig
    {
        public static string DefaultOkText { get; set; } = "Ok";

        public string Title { get; set; }

        public string Message { get; set; }

        public string OkText { get; set; } = DefaultOkText;
    }

    public class ConfirmConfig
    {
        public static string DefaultYes { get; set; } = "Yes";

        public static string DefaultNo { get; set; } = "No";

        public static string DefaultOkText { get; set; } = "Ok";

        public static string DefaultCancelText { get; set; } = "Cancel";

        public string Title { get; set; }

        public string Message { get; set; }

        public string OkText { get; set; } = DefaultOkText;

        public string CancelText { get; set; } = DefaultCancelText;

        /// <summary>Sets the buttons to Yes and No.</summary>
        public ConfirmConfig UseYesNo()
        {
            OkText = DefaultYes;
            CancelText = DefaultNo;
            return this;
        }

        public ConfirmConfig SetOkText(string text)
        {
            OkText = text;
            return this;
        }

        public ConfirmConfig SetCancelText(string text)
        {
            CancelText = text;
            return this;
        }
    }

    /// <summary>A shown loading indicator; disposing it hides it.</summary>
    public interface IProgressDialog : IDisposable
    {
    }

    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);

        Task AlertAsync(string message, string title = null, string okText = null);

        Task AlertAsync(AlertConfig config);

        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);

        Task<bool> ConfirmAsync(ConfirmConfig config);

        void ShowLoading(string title = null);

        void HideLoading();

        IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true);
    }

    public static class UserDialogs
    {
        private static Func<object> sTopActivityFactory;

        /// <summary>
        /// Usable without Init here, while the library on Android throws from Instance until Init
        /// has been called.
        /// </summary>
        public static IUserDialogs Instance { get; set; } = new ConsoleUserDialogs();

        /// <summary>Android start: gives the dialogs the activity to show on (any object here).</summary>
        public static void Init(Func<object> topActivityFactory)
        {
            sTopActivityFactory = topActivityFactory;
        }
    }

    internal sealed class ConsoleUserDialogs : IUserDialogs
    {
        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            ShowAlert(new AlertConfig { Message = message, Title = title, OkText = okText ?? AlertConfig.DefaultOkText });
            // Disposing this handle does nothing here, while in the library it dismisses the shown
            // alert.
            return new Shown(null);
        }

        public Task AlertAsync(string message, string title = null, string okText = null)
            => AlertAsync(new AlertConfig { Message = message, Title = title, OkText = okText ?? AlertConfig.DefaultOkText });

        public Task AlertAsync(AlertConfig config)
        {
            ShowAlert(config);
            return Task.CompletedTask;
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
            => ConfirmAsync(new ConfirmConfig
            {
                Message = message,
                Title = title,
                OkText = okText ?? ConfirmConfig.DefaultOkText,
                CancelText = cancelText ?? ConfirmConfig.DefaultCancelText
            });

        /// <summary>True when the answer is the OK button.</summary>
        public Task<bool> ConfirmAsync(ConfirmConfig config)
        {
            DialogConsole.Print("confirm", Join(config.Title, config.Message) + " [" + config.OkText + " | " + config.CancelText + "]");
            return Task.FromResult(DialogConsole.NextAnswerIsOk(config.OkText));
        }

        public void ShowLoading(string title = null)
        {
            DialogConsole.LoadingText = title ?? string.Empty;
            DialogConsole.Print("loading", title);
        }

        public void HideLoading()
        {
            DialogConsole.LoadingText = null;
        }

        /// <summary>
        /// onCancel and cancelText are ignored here, so no cancel button is offered as in the
        /// library.
        /// </summary>
        public IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true)
        {
            if (show) ShowLoading(title);
            return new Shown(HideLoading);
        }

        private static void ShowAlert(AlertConfig config)
        {
            DialogConsole.Print("alert", Join(config.Title, config.Message) + " [" + config.OkText + "]");
        }

        private static string Join(string title, string message)
            => string.IsNullOrEmpty(title) ? message : title + ": " + message;

        private sealed class Shown : IProgressDialog
        {
            private Action mOnDispose;

            public Shown(Action onDispose)
            {
                mOnDispose = onDispose;
            }

            public void Dispose()
            {
                mOnDispose?.Invoke();
                mOnDispose = null;
            }
        }
    }
}
