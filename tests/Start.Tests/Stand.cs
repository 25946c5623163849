using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Tests.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Start.Tests
{
    /// <summary>
    /// The stand-in server on the apps' fixed ports with the sample seeds, and the app head started by
    /// stubs/AndroidHost as a subprocess that reads a command script.
    /// </summary>
    public sealed class Stand : IDisposable
    {
        /// <summary>A command the host does not know: its answer marks where the output of the commands before it ends.</summary>
        const string Mark = "mark";

        public PlatformServerHost Server { get; } = new PlatformServerHost("seed-controller.json", "seed-edata.json");

        /// <summary>
        /// Starts the app ("controller", "edata", then any host options) on its data folder, types the commands and quits;
        /// returns what the host printed. Besides host commands: "?PATTERN" waits (up to 30 s) until the screen matches the
        /// regular expression; an Action runs once the commands before it are done.
        /// </summary>
        public string Run(string app, params object[] commands)
        {
            var args = app.Split(' ');
            var host = Path.Combine(AppContext.BaseDirectory, "AndroidHost.dll");
            Assert.True(File.Exists(Path.ChangeExtension(host, ".runtimeconfig.json")), "AndroidHost's runtimeconfig is missing beside " + host);
            var info = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var arg in new[] { host, "--data", Path.Combine(Server.DataDirectory, args[0]) }.Concat(args)) info.ArgumentList.Add(arg);
            info.Environment["SSL_CERT_FILE"] = Server.CertificateFile;
            using var process = Process.Start(info);
            var lines = new BlockingCollection<string>();
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); else lines.CompleteAdding(); };
            process.BeginOutputReadLine();
            var errors = process.StandardError.ReadToEndAsync();
            var output = new StringBuilder();
            // Sends the command and the mark; returns what the host printed up to the mark's answer.
            string Ask(string command)
            {
                process.StandardInput.WriteLine(command);
                process.StandardInput.WriteLine(Mark);
                var answer = new StringBuilder();
                while (lines.TryTake(out var line, TimeSpan.FromSeconds(60)) && !line.StartsWith("? unknown command: " + Mark))
                    answer.AppendLine(line);
                output.Append(answer);
                return answer.ToString();
            }
            foreach (var command in commands)
            {
                if (command is Action action)
                {
                    Ask(string.Empty);
                    action();
                }
                else if (command is string wait && wait.StartsWith("?"))
                {
                    for (var deadline = DateTime.UtcNow.AddSeconds(30); !Regex.IsMatch(Ask("screen"), wait.Substring(1)) && DateTime.UtcNow < deadline;)
                        Thread.Sleep(200);
                }
                else
                    process.StandardInput.WriteLine(command);
            }
            process.StandardInput.WriteLine("quit");
            if (!process.WaitForExit(60000))
            {
                process.Kill(true);
                throw new TimeoutException("The host did not quit:\n" + output);
            }
            process.WaitForExit();
            output.AppendJoin(Environment.NewLine, lines.GetConsumingEnumerable()).Append(errors.Result);
            return output.ToString();
        }

        /// <summary>The last page the output shows.</summary>
        public static string LastScreen(string output) => output.Substring(output.LastIndexOf("== "));

        public void Dispose() => Server.Dispose();
    }
}
