/*
 * Sends one e-mail message over SMTP using parameters supplied at launch, backed by helper classes
 * that hand out lazily created shared objects. There are two separate Main methods.
 * PelvoVex_Emai.Main takes the subject, recipient, body file path and an optional attachment path
 * from the command-line arguments, and uses server and sender settings written in the code. The
 * form's Main runs a message loop on PelvoVex_Email, whose Load handler reads a control file named
 * on the command line and sends with the settings found there. Both paths decode the body file as
 * Windows-1250, send it as UTF-8 and show any failure in a message box. MyProject creates its
 * Computer, Application, User, Forms and WebServices objects once per thread, on first access.
 */
namespace dorsanor.My
{
    /// <summary>
    /// Console application object reached through MyProject.Application; PelvoVex_Emai.GetParams
    /// reads its CommandLineArgs, and the class adds nothing to its base.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase
    {
    }
}
namespace dorsanor.My
{
    /// <summary>
    /// Exposed as MyProject.Computer; it adds no members to the base Computer type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public MyComputer()
        {
        }
    }
}
namespace dorsanor.My
{
    /// <summary>
    /// Static holder whose properties each return the calling thread's own instance from a
    /// ThreadSafeObjectProvider, created on first read on that thread.
    /// </summary>
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class MyProject
    {
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static global::dorsanor.My.MyComputer Computer
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        /// <summary>
        /// The provider field is static and readonly, but the object it returns is stored per
        /// thread, so two threads reading Computer receive two different objects.
        /// </summary>
        private static readonly global::dorsanor.My.MyProject.ThreadSafeObjectProvider<global::dorsanor.My.MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<global::dorsanor.My.MyComputer>();
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static global::dorsanor.My.MyApplication Application
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_AppObjectProvider.GetInstance;
            }
        }
        private static readonly global::dorsanor.My.MyProject.ThreadSafeObjectProvider<global::dorsanor.My.MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<global::dorsanor.My.MyApplication>();
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_UserObjectProvider.GetInstance;
            }
        }
        private static readonly global::dorsanor.My.MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static global::dorsanor.My.MyProject.MyForms Forms
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_MyFormsObjectProvider.GetInstance;
            }
        }
        /// <summary>
        /// Backs Forms; because the MyForms object is per thread, each thread also gets its own
        /// form instances.
        /// </summary>
        private static global::dorsanor.My.MyProject.ThreadSafeObjectProvider<global::dorsanor.My.MyProject.MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<global::dorsanor.My.MyProject.MyForms>();
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static global::dorsanor.My.MyProject.MyWebServices WebServices
        {
            [global::System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        private static readonly global::dorsanor.My.MyProject.ThreadSafeObjectProvider<global::dorsanor.My.MyProject.MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<global::dorsanor.My.MyProject.MyWebServices>();
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        internal sealed class MyForms
        {
            /// <summary>
            /// Holds the form once created; it stays null until the property is first read, and
            /// returns to null when the property is set to null.
            /// </summary>
            public global::dorsanor.PelvoVex_Email m_PelvoVex_Email;
            /// <summary>
            /// Types whose constructors are currently running on this thread, used as keys with
            /// null values; ThreadStatic keeps each thread's table separate, and the table is
            /// created on the first creation on each thread.
            /// </summary>
            [global::System.ThreadStatic()]
            private static global::System.Collections.Hashtable m_FormBeingCreated;

            /// <summary>
            /// Reading returns the existing form, or a new one if none exists yet or the previous
            /// one was disposed, so callers never get a disposed form back.
            /// </summary>
            public global::dorsanor.PelvoVex_Email PelvoVex_Email
            {
                get
                {
                    this.m_PelvoVex_Email = Create__Instance__(this.m_PelvoVex_Email);
                    return this.m_PelvoVex_Email;
                }
                set
                {
                    // Assigning the value already held, including null when nothing exists, does
                    // nothing, so no dispose runs.
                    if ((value == this.m_PelvoVex_Email))
                    {
                        return;
                    }
                    // Only null may be assigned; assigning null to a live form disposes it and
                    // clears the field, so the next read builds a fresh form.
                    if ((value != null))
                    {
                        throw new global::System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_PelvoVex_Email);
                }
            }

            /// <summary>
            /// Returns the given instance unless it is null or disposed, in which case it
            /// constructs a new T while guarding against re-entrant creation of the same type on
            /// this thread.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance)
                where T : global::System.Windows.Forms.Form, new()
            {
                // Always returns true so it can run inside the exception filter below, recording
                // the exception in ProjectData before the filter checks for an inner exception.
                bool SetProjectError(global::System.Exception exception)
                {
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception);
                    return true;
                }
                if (((Instance == null)
                    || Instance.IsDisposed))
                {
                    // If a form's constructor reads its own property again on this thread, its
                    // type is still in the table, and this throws instead of recursing without
                    // end.
                    if ((m_FormBeingCreated != null))
                    {
                        if (m_FormBeingCreated.ContainsKey(typeof(T)))
                        {
                            throw new global::System.InvalidOperationException(global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                        }
                    }
                    else
                    {
                        m_FormBeingCreated = new global::System.Collections.Hashtable();
                    }
                    // Add would throw on a duplicate key, but the check above guarantees the type
                    // is absent at this point.
                    m_FormBeingCreated.Add(typeof(T), null);
                    try
                    {
                        try
                        {
                            // If construction fails with a TargetInvocationException that has an
                            // inner exception, it is rethrown as InvalidOperationException
                            // carrying the inner message and exception; other exceptions pass
                            // through unchanged.
                            return new T();
                        }
                        catch (global::System.Reflection.TargetInvocationException ex) when (SetProjectError(ex) && (ex.InnerException != null))
                        {
                            throw new global::System.InvalidOperationException(global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message), ex.InnerException);
                        }
                    }
                    finally
                    {
                        // Runs whether construction succeeds or throws, so a failed attempt does
                        // not block later creations of the same type.
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                else
                {
                    return Instance;
                }
            }

            /// <summary>
            /// Reached from the setter only when the field holds a form, so instance is non-null
            /// here; it disposes the form and nulls the caller's field through the ref parameter.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance)
                where T : global::System.Windows.Forms.Form
            {
                instance.Dispose();
                instance = null;
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms()
                : base()
            {
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(o);
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new global::System.Type GetType()
            {
                // Hides object.GetType with an internal member returning MyForms' own type.
                return typeof(global::dorsanor.My.MyProject.MyForms);
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }

        /// <summary>
        /// Holds no service properties; its helpers create an instance on demand and clear a
        /// reference without disposing it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices
        {
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public override bool Equals(object o)
            {
                return base.Equals(o);
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new global::System.Type GetType()
            {
                return typeof(global::dorsanor.My.MyProject.MyWebServices);
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public override string ToString()
            {
                return base.ToString();
            }

            /// <summary>
            /// Returns the given instance if non-null, otherwise a new T from its parameterless
            /// constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T instance)
                where T : new()
            {
                if ((instance == null))
                {
                    return new T();
                }
                else
                {
                    return instance;
                }
            }

            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance)
            {
                // Only resets the caller's reference to default; unlike the forms version, it
                // calls no Dispose.
                instance = default(T);
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public MyWebServices()
                : base()
            {
            }
        }

        /// <summary>
        /// Lazily creates one T per thread; the static field is ThreadStatic, so the value is
        /// shared by every provider with the same T on one thread but never across threads.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        internal sealed class ThreadSafeObjectProvider<T>
            where T : new()
        {
            [global::System.ThreadStatic()]
            private static T m_ThreadStaticValue;

            internal T GetInstance
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    // Each thread sees null on its first read and creates its own instance, so no
                    // locking is needed.
                    if ((m_ThreadStaticValue == null))
                    {
                        m_ThreadStaticValue = new T();
                    }
                    return m_ThreadStaticValue;
                }
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public ThreadSafeObjectProvider()
                : base()
            {
            }
        }
    }
}
namespace dorsanor
{
    /// <summary>
    /// Module with a Main that sends a message using settings fixed in code and the details passed
    /// as command-line arguments.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class PelvoVex_Emai
    {

        static string g_SMTP;

        static string g_Port;

        static string g_SendingMail;

        static string g_SendingPWD;

        static string g_SendingName;
        /// <summary>
        /// Recipient text from the second argument; it is set by GetParams before Main builds the
        /// message.
        /// </summary>
        static string g_Address;
        /// <summary>
        /// Attachment file path from the optional fourth argument; null means the message is sent
        /// without an attachment.
        /// </summary>
        static string g_Attachement;
        static string g_BodyText;
        static string g_Header;

        // Poskytuje bod vstupu pro aplikaci.
        public static void Main()
        {
            // GetParams must run first because it fills the fields used below; a wrong argument
            // count shows a message and returns without sending.
            if ((GetParams() == false))
            {
                global::System.Windows.Forms.MessageBox.Show("Chybné parametry");
                return;
            }

            try
            {
                // Host, port, credentials and SSL setting come from literals here, not from the
                // arguments.
                var SmtpServer = new global::System.Net.Mail.SmtpClient();
                SmtpServer.Credentials = new global::System.Net.NetworkCredential("sender@mailer.example", "<password>");
                SmtpServer.Port = 25;
                SmtpServer.Host = "smtp.forpsi.com";
                SmtpServer.EnableSsl = false;

                var message = new global::System.Net.Mail.MailMessage();
                message.From = new global::System.Net.Mail.MailAddress("sender@mailer.example", "Jan Novák", global::System.Text.Encoding.UTF8);
                message.Subject = g_Header;
                // MailAddressCollection.Add parses the string, so a comma-separated list adds
                // several recipients, while a malformed address throws into the catch below.
                message.To.Add(g_Address);
                message.BodyEncoding = global::System.Text.Encoding.UTF8;
                // The body file is read as raw bytes and decoded with the Windows-1250 Central
                // European code page, then re-encoded as UTF-8 on send through BodyEncoding.
                message.Body = global::System.Text.Encoding.GetEncoding("Windows-1250").GetString(global::System.IO.File.ReadAllBytes(g_BodyText));

                message.Sender = new global::System.Net.Mail.MailAddress("office@mailer.example", "Eva Svobodová", global::System.Text.Encoding.UTF8);
                // The attachment is added only when a fourth argument was given; a missing file
                // makes the Attachment constructor throw, and the catch below reports it.
                if ((g_Attachement != null))
                {
                    message.Attachments.Add(new global::System.Net.Mail.Attachment(g_Attachement));
                }

                // Send blocks until the server accepts the message or an error is raised.
                SmtpServer.Send(message);
            }
            catch (global::System.Exception ex)
            {
                // Any failure while building or sending, such as a missing body file, a bad
                // address or an SMTP error, is recorded in ProjectData, shown by its message text,
                // then cleared; the method then returns normally.
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                global::System.Windows.Forms.MessageBox.Show(ex.Message);
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Copies the command-line arguments, which exclude the executable name, into the fields in
        /// fixed order: subject, recipient, body file path, and optional attachment path. For
        /// example, arguments "Hi" "x" "b.txt" give three values, set g_Attachement to null and
        /// return true, while two or five arguments return false and leave the fields unchanged.
        /// </summary>
        static bool GetParams()
        {
            string[] arguments = global::System.Linq.Enumerable.ToArray(global::dorsanor.My.MyProject.Application.CommandLineArgs);
            if (((arguments.Length == 3) | (arguments.Length == 4)))
            {
                g_Header = arguments[0];
                g_Address = arguments[1];
                g_BodyText = arguments[2];
                if ((arguments.Length == 4))
                {
                    g_Attachement = arguments[3];
                }
                else
                {
                    g_Attachement = null;
                }

                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Form that stays hidden and sends a single message during its Load event, with every setting
    /// taken from a control file, then closes itself.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class PelvoVex_Email : global::System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose; the finally block
            // ensures the base form is disposed even if that throws.
            try
            {
                if (disposing && (this.components != null))
                    this.components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(331, 112);
            Name = "PelvoVex_Email";
            Text = "PelvoVex_Email";
            ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        /// <summary>
        /// The instance fields below are filled by GetParams from consecutive lines of the control
        /// file, and PelvoVex_Email_Load reads them afterwards.
        /// </summary>
        string g_SMTP;
        string g_Port;
        string g_SendingMail;
        string g_SendingPWD;
        string g_SendingName;
        string g_Address;
        string g_Attachement;
        string g_BodyText;
        string g_Header;

        /// <summary>
        /// The Load handler is attached before InitializeComponent, so it is in place before
        /// Application.Run shows the form.
        /// </summary>
        public PelvoVex_Email()
            : base()
        {
            Load += new global::System.EventHandler(PelvoVex_Email_Load);
            InitializeComponent();
        }

        [global::System.STAThread()]
        public static void Main()
        {
            // Reading My.Forms.PelvoVex_Email creates the form on this thread; Run shows it, which
            // raises Load, and the loop ends when Load closes the form.
            global::System.Windows.Forms.Application.Run(global::dorsanor.My.MyProject.Forms.PelvoVex_Email);
        }

        bool GetParams()
        {
            // Interaction.Command returns all the text after the executable name, and Trim removes
            // double quotes from both ends, so the whole command tail, quoted or not, is treated
            // as a single file path.
            string configurationFileName = global::Microsoft.VisualBasic.Interaction.Command().Trim('"');
            if (global::System.IO.File.Exists(configurationFileName) == false)
            {
                global::System.Windows.Forms.MessageBox.Show("Není řídící soubor pro odeslání!", "PelvoVex-Email", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            // Lines are decoded as Windows-1250, so they are read as text in the Central European
            // code page.
            var configText = global::System.IO.File.ReadAllLines(configurationFileName, global::System.Text.Encoding.GetEncoding("Windows-1250"));
            // Line order is SMTP host, port, sender address, password, sender name, subject,
            // recipient, body file path, and optional attachment path. Seven lines are rejected; a
            // tenth line or any later one is ignored.
            if (configText.Length >= 8)
            {
                g_SMTP = configText[0];
                g_Port = configText[1];
                g_SendingMail = configText[2];
                g_SendingPWD = configText[3];
                g_SendingName = configText[4];
                g_Header = configText[5];
                g_Address = configText[6];
                g_BodyText = configText[7];
                // A ninth line supplies the attachment path; otherwise the attachment stays null
                // and is skipped.
                if (configText.Length >= 9)
                {
                    g_Attachement = configText[8];
                }
                else
                {
                    g_Attachement = null;
                }

                return true;
            }
            else
            {
                global::System.Windows.Forms.MessageBox.Show("Chybný řídící soubor!", "PelvoVex-Email", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
        }

        void PelvoVex_Email_Load(object sender, global::System.EventArgs e)
        {
            // Hides the form during Load so nothing appears on screen while the message is sent.
            Visible = false;
            if (GetParams() == false)
            {
                // Closing the form without sending ends the Application.Run loop, and the program
                // exits.
                Close();
                return;
            }

            try
            {
                var SmtpServer = new global::System.Net.Mail.SmtpClient();
                SmtpServer.Credentials = new global::System.Net.NetworkCredential(g_SendingMail, g_SendingPWD);
                // Conversions.ToInteger turns the port line into a number, for example "587" into
                // 587; non-numeric text throws, and the catch below reports it.
                SmtpServer.Port = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(g_Port);
                SmtpServer.Host = g_SMTP;
                SmtpServer.EnableSsl = false;

                var message = new global::System.Net.Mail.MailMessage();
                message.From = new global::System.Net.Mail.MailAddress(g_SendingMail, g_SendingName, global::System.Text.Encoding.UTF8);
                message.Subject = g_Header;
                message.To.Add(g_Address);
                message.BodyEncoding = global::System.Text.Encoding.UTF8;
                // The body file named in the control file is decoded as Windows-1250 and sent as
                // UTF-8, the same way the command-line variant does it.
                message.Body = global::System.Text.Encoding.GetEncoding("Windows-1250").GetString(global::System.IO.File.ReadAllBytes(g_BodyText));

                // Sender uses the same address and display name as From.
                message.Sender = new global::System.Net.Mail.MailAddress(g_SendingMail, g_SendingName, global::System.Text.Encoding.UTF8);
                if ((g_Attachement != null))
                {
                    message.Attachments.Add(new global::System.Net.Mail.Attachment(g_Attachement));
                }

                SmtpServer.Send(message);
            }
            catch (global::System.Exception ex)
            {
                // Failures are shown by their message text, and execution continues to the Close
                // below, so the program exits whether or not the send succeeded.
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                global::System.Windows.Forms.MessageBox.Show(ex.Message);
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }

            // Closes the only form, which ends the message loop started in Main.
            Close();
        }
    }
}
