// Stand-in for Xamarin.Essentials (its netstandard build throws for device APIs): what the phone
// opens for the app (browser, launcher, mail). Each one prints a line and keeps the last thing
// opened in a settable static property, so the host shows it and tests check (and reset) it.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Browser
    {
        /// <summary>The last address opened in the browser.</summary>
        public static string LastOpened { get; set; }

        public static Task OpenAsync(Uri uri) => OpenAsync(uri?.ToString());

        public static Task OpenAsync(string uri)
        {
            LastOpened = uri;
            Console.WriteLine($"[phone] browser opens {uri}");
            return Task.CompletedTask;
        }
    }

    public static class Launcher
    {
        /// <summary>The last address handed to the launcher.</summary>
        public static string LastOpened { get; set; }

        public static Task OpenAsync(Uri uri) => OpenAsync(uri?.ToString());

        public static Task OpenAsync(string uri)
        {
            LastOpened = uri;
            Console.WriteLine($"[phone] launcher opens {uri}");
            return Task.CompletedTask;
        }
    }

    public static class Email
    {
        /// <summary>The last message opened in the mail app.</summary>
        public static EmailMessage LastOpened { get; set; }

        public static Task ComposeAsync(EmailMessage message)
        {
            LastOpened = message;
            var to = message?.To == null ? "" : string.Join(", ", message.To);
            Console.WriteLine($"[phone] mail app opens a message to {to}: {message?.Subject}");
            return Task.CompletedTask;
        }
    }

    public class EmailMessage
    {
        public List<string> To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public EmailBodyFormat BodyFormat { get; set; }
    }

    public enum EmailBodyFormat
    {
        PlainText,
        Html
    }
}
