using System;
using Data.Generation;
using Xunit;

namespace App.Tests
{
    // Data tools: backup/restore, data bags, test data, schema diff, batch scripts, the scheduler and the status mail,
    // each through the program's own classes.
    public class DataToolsTests
    {
        [Fact]
        public void StatusMailIsSentThroughTheLocalSmtpServer()
        {
            int port = 2500 + new Random().Next(400);
            var info = new System.Diagnostics.ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Debugging")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var server = System.Diagnostics.Process.Start(info))
            {
                var output = new System.Text.StringBuilder();
                server.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
                server.BeginOutputReadLine();
                try
                {
                    bool sent = false;
                    for (int attempt = 0; attempt < 50 && !sent; attempt++)
                    {
                        System.Threading.Thread.Sleep(100);
                        sent = new MailSender("127.0.0.1", port, null, null, false).Send("ops@localhost", null, null, "App", "app@localhost", "h6 status", "the task ran");
                    }
                    Assert.True(sent);
                    for (int wait = 0; wait < 50 && !output.ToString().Contains("h6 status"); wait++)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    Assert.Contains("h6 status", output.ToString());
                }
                finally
                {
                    server.Kill();
                }
            }
        }
    }
}
