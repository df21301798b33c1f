/*
 * Tests a mailing program end to end, and each test gets its own temporary directory and its own
 * local SMTP server on a free loopback port. A test writes a control file, starts the program with
 * that file's path, and then checks what happened. For a successful send, it parses the single
 * delivered message with a Python script and compares the fields. For bad input, it finds the
 * program's message box by title with xdotool, presses Return, and confirms that no mail arrived.
 * Dispose stops both processes and deletes the directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

// Runs dorsanor.exe under Mono as its caller does, against an aiosmtpd server of its own, and reads the mail back from its Maildir.
public class MailerTests : IDisposable
{
    static readonly Encoding Cp1250 = Encoding.GetEncoding("Windows-1250");
    /// <summary>
    /// Prints five lines: the X-RcptTo header that aiosmtpd's Mailbox handler adds, From, Subject,
    /// the attachment names joined by commas (empty when there are none), and the plain body with
    /// any leading BOM removed.
    /// </summary>
    const string ReadMail = "import email,email.policy,sys\n" +
        "m=email.message_from_binary_file(open(sys.argv[1],'rb'),policy=email.policy.default)\n" +
        "print(m['X-RcptTo'],m['From'],m['Subject'],','.join(a.get_filename() for a in m.iter_attachments()),m.get_body(('plain',)).get_content().lstrip('\\ufeff'),sep='\\n',end='')\n";

    readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly int port;
    readonly Process smtp;
    Process program;

    public MailerTests()
    {
        Directory.CreateDirectory(dir);
        // Binding to port 0 lets the OS pick a free port, and the listener is stopped so the
        // server can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m aiosmtpd -n -l 127.0.0.1:{port} -c aiosmtpd.handlers.Mailbox {dir}/maildir") { UseShellExecute = false });
        var deadline = DateTime.Now.AddSeconds(30);
        // Retries the connection every 100 ms, and after 30 seconds the filter turns false, so the
        // SocketException escapes and the constructor fails.
        while (true)
        {
            try { new TcpClient("127.0.0.1", port).Close(); break; }
            catch (SocketException) when (DateTime.Now < deadline) { Thread.Sleep(100); }
        }
    }

    public void Dispose()
    {
        if (program != null && !program.HasExited) program.Kill();
        smtp.Kill();
        smtp.WaitForExit(10000);
        Directory.Delete(dir, true);
    }

    static string Run(string file, string arguments, string input = "")
    {
        var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 });
        process.StandardInput.Write(input);
        // Closing stdin gives the child end of input, and reading output asynchronously before
        // waiting keeps a full pipe from stalling the exit.
        process.StandardInput.Close();
        var output = process.StandardOutput.ReadToEndAsync();
        Assert.True(process.WaitForExit(30000), file + " hangs");
        return output.Result;
    }

    void StartProgram(string controlFile) =>
        program = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppContext.BaseDirectory, "dorsanor.exe") + " " + controlFile) { UseShellExecute = false });

    string WriteControlFile(params string[] lines)
    {
        // Windows-1250 carries the Czech name and subject in that code page.
        File.WriteAllLines(dir + "/control.txt", lines, Cp1250);
        return dir + "/control.txt";
    }

    string[] ControlLines(int count) =>
        new[] { "127.0.0.1", port.ToString(), "sender@mailer.example", "secret", "Jan Novák", "Předmět zprávy", "eva@mailer.example", dir + "/body.txt", dir + "/report.txt" }.Take(count).ToArray();

    /// <summary>
    /// The Mailbox handler stores deliveries under maildir/new, which does not exist before the
    /// first delivery, so its absence means no mail.
    /// </summary>
    string[] Mails() => Directory.Exists(dir + "/maildir/new") ? Directory.GetFiles(dir + "/maildir/new") : new string[0];

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SendsTheMailThatTheControlFileDescribes(bool withAttachment)
    {
        File.WriteAllText(dir + "/body.txt", "Žluťoučký kůň", Cp1250);
        File.WriteAllText(dir + "/report.txt", "attached");
        // Nine lines include the attachment path, while eight leave it out and expect an empty
        // attachment field.
        StartProgram(WriteControlFile(ControlLines(withAttachment ? 9 : 8)));

        Assert.True(program.WaitForExit(60000), "the program hangs");
        var mail = Assert.Single(Mails());
        // The "-" argument makes python read the script from stdin, so the mail path becomes
        // sys.argv[1].
        var fields = Run("/usr/bin/python3", "- " + mail, ReadMail).Split('\n');
        Assert.Equal(new[] { "eva@mailer.example", "Jan Novák <sender@mailer.example>", "Předmět zprávy", withAttachment ? "report.txt" : "", "Žluťoučký kůň" }, fields);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void MissingOrShortControlFileIsToldInABoxAndSendsNothing(bool exists)
    {
        // Seven lines stop before the body path, and the other case names a file that is never
        // created.
        StartProgram(exists ? WriteControlFile(ControlLines(7)) : dir + "/none.txt");

        var box = "";
        var deadline = DateTime.Now.AddSeconds(30);
        while (box == "" && DateTime.Now < deadline)
        {
            Thread.Sleep(200);
            // xdotool prints one matching window id per line, so an empty first line means the box
            // has not appeared yet.
            box = Run("xdotool", "search --name ^PelvoVex-Email$").Split('\n')[0];
        }
        Assert.NotEqual("", box);
        Run("xdotool", "key --window " + box + " Return");
        Assert.True(program.WaitForExit(30000), "the program does not end once the box is answered");
        Assert.Empty(Mails());
    }
}
