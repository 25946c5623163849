/*
 * Static UI and text helpers: an alert dialog and a yes/no confirm dialog through Acr.UserDialogs,
 * case-insensitive enum parsing, and a word counter that splits on whitespace.
 */
using Acr.UserDialogs;
using System;
using System.Threading.Tasks;

namespace Bratero.EnvisionApps.Library.AppCore.Utility
{
    public static class Utility
    {
        public static async Task ShowAlert(string title, string message, string okText)
        {
            var alertconfig = new AlertConfig
            {
                Title = title,
                Message = message,
                OkText = okText
            };
            await UserDialogs.Instance.AlertAsync(alertconfig);
        }

        public static async Task<Boolean> ShowConfirm(string title, string confirmMessage, string noText, string yesText)
        {
            var confirmConfig = new ConfirmConfig
            {
                Title = title,
                Message = confirmMessage,
                
            };

            // UseYesNo runs first so the custom no and yes captions set after it replace its
            // defaults.
            confirmConfig.UseYesNo();
            confirmConfig.SetCancelText(noText);
            confirmConfig.SetOkText(yesText);
            
            // Returns true when the user picks the yes button.
            return await UserDialogs.Instance.ConfirmAsync(confirmConfig);
        }

        public static T ParseEnum<T>(string value)
        {
            // Matching ignores case; an unknown name throws.
            return (T)Enum.Parse(typeof(T), value, true);
        }

        public static int GetWordCount(string text)
        {
            // Trimming first keeps leading or trailing whitespace from adding a word; an empty or
            // all-whitespace text returns 0.
            text = text.Trim();
            int wordCount = 0, index = 0;

            while (index < text.Length)
            {
                // check if current char is part of a word
                while (index < text.Length && !char.IsWhiteSpace(text[index]))
                    index++;

                // Each outer pass counts one run of non-whitespace; for example, "a  bc d" takes 3
                // passes, giving 3 words.
                wordCount++;

                // skip whitespace until next word
                while (index < text.Length && char.IsWhiteSpace(text[index]))
                    index++;
            }

            return wordCount;
        }
    }
}
