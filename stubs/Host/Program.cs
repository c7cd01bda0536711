// Stand-in for the client's menu (the host program): signs in with the login values of App.config,
// opens the SQLite database named there (creating it from schema.sql when the file is missing) and
// opens the form named on the command line, as the client's menu would:
//   Host.exe ZJXYSQ_Index            Host.exe ZJXYSQLinkBill 1 <ZJXYB_NM>
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zalsatix.GS.Public.Biz.Client;
using Zalsatix.GS.Public.Biz.Control;
using Zalsatix.GS.Public.Focus.GuiControl;

namespace Zalsatix.Host
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Host.exe <form> [constructor arguments...]");
                return 2;
            }
            SignIn();
            Application.EnableVisualStyles();
            Form form = Open(args[0], Rest(args));
            var context = new ApplicationContext();
            // Mono keeps a form that disposed itself while loading in OpenForms, so such a form counts as closed.
            Application.Idle += delegate { if (Application.OpenForms.Cast<Form>().All(f => f.IsDisposed)) context.ExitThread(); };
            try
            {
                form.Show();
            }
            catch (ObjectDisposedException)
            {
                // The form closed itself while loading (a user it does not serve).
            }
            Application.Run(context);
            return 0;
        }

        private static string[] Rest(string[] args)
        {
            var rest = new string[args.Length - 1];
            Array.Copy(args, 1, rest, 0, rest.Length);
            return rest;
        }

        /// <summary>Signs in with App.config's login values and opens its database.</summary>
        public static void SignIn()
        {
            var login = new Dictionary<string, string>();
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
                login[key] = ConfigurationManager.AppSettings[key];
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string database = Path.Combine(folder, ConfigurationManager.AppSettings["Database"] ?? "deposit.db");
            PubFunctionClient.SignIn(login, database, Path.Combine(folder, "schema.sql"));
        }

        /// <summary>Creates the named form of the module with the given constructor arguments; a
        /// selection panel is put in a window of its own, which closes when the panel goes away.</summary>
        public static Form Open(string name, string[] arguments)
        {
            Type type = typeof(Zalsatix.Deposit.Control.ZJXYSQ_Index).Assembly.GetType("Zalsatix.Deposit.Control." + name, true);
            object instance = Activator.CreateInstance(type, arguments);
            string processId = Guid.NewGuid().ToString("N");
            var entry = instance as BaseEntry;
            if (entry == null)
            {
                ((BaseForm)instance).ProcessID = processId;
                return (Form)instance;
            }
            entry.ProcessID = processId;
            var window = new Form { Text = name, ClientSize = entry.Size, StartPosition = FormStartPosition.CenterScreen };
            window.Controls.Add(entry);
            entry.Disposed += delegate { if (!window.IsDisposed && !window.Disposing) window.Close(); };
            return window;
        }
    }
}
