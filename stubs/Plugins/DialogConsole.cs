// Stand-in for the device screen of dialogs, snack bars and pickers: the plugins print what they show here,
// one line each, and take the user's answers from a queue that the host fills.
using System;
using System.Collections.Generic;
using System.IO;

namespace Plugins
{
    public static class DialogConsole
    {
        private static readonly object sLock = new object();
        private static readonly Queue<string> sAnswers = new Queue<string>();
        private static readonly List<string> sLines = new List<string>();

        /// <summary>Where lines are printed; null means the current Console.Out.</summary>
        public static TextWriter Output { get; set; }

        /// <summary>Every line printed so far, oldest first.</summary>
        public static IReadOnlyList<string> Lines
        {
            get { lock (sLock) return sLines.ToArray(); }
        }

        /// <summary>The text of the loading indicator on screen, or null when none is shown.</summary>
        public static string LoadingText { get; internal set; }

        /// <summary>
        /// Queues the user's next answer: a button text ("OK", "Cancel", "Yes", "No" or the dialog's own
        /// button text) or, for a photo picker, a file path. With the queue empty, the answer is OK.
        /// </summary>
        public static void Answer(string answer)
        {
            lock (sLock) sAnswers.Enqueue(answer);
        }

        /// <summary>Prints "[kind] text".</summary>
        public static void Print(string kind, string text)
        {
            string line = "[" + kind + "] " + text;
            lock (sLock)
            {
                sLines.Add(line);
                (Output ?? Console.Out).WriteLine(line);
            }
        }

        /// <summary>The next queued answer, or null when none is queued.</summary>
        public static string NextAnswer()
        {
            lock (sLock) return sAnswers.Count > 0 ? sAnswers.Dequeue() : null;
        }

        /// <summary>Whether the next answer chooses the OK button (no queued answer does).</summary>
        internal static bool NextAnswerIsOk(string okText)
        {
            string answer = NextAnswer();
            if (answer == null) return true;
            answer = answer.Trim();
            return string.Equals(answer, okText, StringComparison.OrdinalIgnoreCase)
                || string.Equals(answer, "ok", StringComparison.OrdinalIgnoreCase)
                || string.Equals(answer, "yes", StringComparison.OrdinalIgnoreCase)
                || string.Equals(answer, "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
