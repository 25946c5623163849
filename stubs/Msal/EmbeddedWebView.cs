// Stand-in for MSAL.NET's embedded web view on Android: the authority's sign-in page is loaded and its form
// shown as a modal Xamarin.Forms page over the running app (a label for an error paragraph, an entry per input
// with the input's name as AutomationId, a button per submit button, and Cancel). Submitting posts the form as
// a browser would; the page closes when the authority redirects to the app's redirect URI.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Microsoft.Identity.Client
{
    internal sealed class EmbeddedWebView : ContentPage
    {
        private readonly string mRedirectUri;
        private readonly TaskCompletionSource<Uri> mResult = new TaskCompletionSource<Uri>(TaskCreationOptions.RunContinuationsAsynchronously);
        private readonly StackLayout mBody = new StackLayout { Padding = 20 };
        private Uri mAction;
        private readonly List<Entry> mInputs = new List<Entry>();

        private EmbeddedWebView(string redirectUri)
        {
            mRedirectUri = redirectUri;
            Content = new ScrollView { Content = mBody };
        }

        /// <summary>Shows the page at <paramref name="start"/> and returns the redirect URI the authority ends on.</summary>
        public static async Task<Uri> NavigateAsync(Uri start, string redirectUri, CancellationToken cancellationToken)
        {
            var navigation = Application.Current?.MainPage?.Navigation
                ?? throw new MsalClientException("activity_required", "The app shows no window to host the sign-in page.");
            var view = await Device.InvokeOnMainThreadAsync(() => new EmbeddedWebView(redirectUri)).ConfigureAwait(false);
            using (cancellationToken.Register(() => view.mResult.TrySetCanceled()))
            {
                await view.Load(() => PublicClientApplication.Http.GetAsync(start, cancellationToken)).ConfigureAwait(false);
                if (!view.mResult.Task.IsCompleted)
                    await Device.InvokeOnMainThreadAsync(() => navigation.PushModalAsync(view)).ConfigureAwait(false);
                try
                {
                    return await view.mResult.Task.ConfigureAwait(false);
                }
                finally
                {
                    await Device.InvokeOnMainThreadAsync(async () =>
                    {
                        if (navigation.ModalStack.Contains(view)) await navigation.PopModalAsync();
                    }).ConfigureAwait(false);
                }
            }
        }

        /// <summary>The hardware back button cancels the sign-in, as closing MSAL's web view does.</summary>
        protected override bool OnBackButtonPressed()
        {
            mResult.TrySetException(new MsalClientException("authentication_canceled", "User canceled authentication."));
            return true;
        }

        /// <summary>Follows the response: a redirect to the app ends the sign-in, another redirect is followed, a page is shown.</summary>
        private async Task Load(Func<Task<HttpResponseMessage>> request)
        {
            try
            {
                using (var response = await request().ConfigureAwait(false))
                {
                    var location = response.Headers.Location;
                    if (location != null && (int)response.StatusCode >= 300 && (int)response.StatusCode < 400)
                    {
                        if (!location.IsAbsoluteUri) location = new Uri(response.RequestMessage.RequestUri, location);
                        if (location.OriginalString.StartsWith(mRedirectUri, StringComparison.OrdinalIgnoreCase))
                            mResult.TrySetResult(location);
                        else
                            await Load(() => PublicClientApplication.Http.GetAsync(location)).ConfigureAwait(false);
                        return;
                    }
                    string html = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var uri = response.RequestMessage.RequestUri;
                    await Device.InvokeOnMainThreadAsync(() => Show(uri, html)).ConfigureAwait(false);
                }
            }
            catch (HttpRequestException ex)
            {
                mResult.TrySetException(new MsalServiceException("request_timeout", ex.Message));
            }
        }

        private void Show(Uri uri, string html)
        {
            Title = Text(Regex.Match(html, "<title>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase).Groups[1].Value);
            mBody.Children.Clear();
            mInputs.Clear();
            foreach (Match error in Regex.Matches(html, "<p class=\"error\">(.*?)</p>", RegexOptions.Singleline))
                mBody.Children.Add(new Label { Text = Text(error.Groups[1].Value), TextColor = Color.Red });
            var form = Regex.Match(html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            mAction = form.Success ? new Uri(uri, WebUtility.HtmlDecode(form.Groups[1].Value)) : uri;
            foreach (Match input in Regex.Matches(html, "<input([^>]*)>", RegexOptions.IgnoreCase))
            {
                string name = Attribute(input.Groups[1].Value, "name"), type = Attribute(input.Groups[1].Value, "type") ?? "text";
                var entry = new Entry
                {
                    AutomationId = name, Placeholder = name, Text = Attribute(input.Groups[1].Value, "value") ?? string.Empty,
                    IsPassword = type == "password", Keyboard = type == "email" ? Keyboard.Email : Keyboard.Default,
                    IsVisible = type != "hidden",
                };
                mInputs.Add(entry);
                mBody.Children.Add(entry);
            }
            foreach (Match button in Regex.Matches(html, "<button[^>]*>(.*?)</button>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                mBody.Children.Add(new Button { Text = Text(button.Groups[1].Value), Command = new Command(() => _ = Submit()) });
            mBody.Children.Add(new Button { Text = "Cancel", Command = new Command(() => OnBackButtonPressed()) });
        }

        private Task Submit()
        {
            var fields = mInputs.Where(i => !string.IsNullOrEmpty(i.AutomationId)).Select(i => new KeyValuePair<string, string>(i.AutomationId, i.Text ?? string.Empty)).ToList();
            var action = mAction;
            return Load(() => PublicClientApplication.Http.PostAsync(action, new FormUrlEncodedContent(fields)));
        }

        private static string Attribute(string attributes, string name)
        {
            var match = Regex.Match(attributes, "\\b" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
        }

        private static string Text(string html) => WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]+>", string.Empty)).Trim();
    }
}
