using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Com.TELMEBEX.Tests.SmsLast", "TELMEBEX.Tests")]

namespace Com.TELMEBEX.Tests
{
    /// <summary>
    /// Runs the SMS tests last: under the test host (no entry assembly) Mono's configuration
    /// comes back empty after their sends, which the program's other readers of App.config see.
    /// </summary>
    public class SmsLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName.Contains("SmsTests")).ThenBy(c => c.DisplayName);
        }
    }

    /// <summary>Test helpers: a fresh database file and modal boxes closed as they open.</summary>
    public static class Fresh
    {
        /// <summary>
        /// Under the test host Application.StartupPath is the host's folder, not this one, so the
        /// program's folders are linked there, as they stand beside the program's exe.
        /// </summary>
        static Fresh()
        {
            string here = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string name in new string[] { "Config", "AppCode", "Data", "Fonts", "image", "images", "Resources", "UserConfig.xml" })
            {
                string link = Path.Combine(Application.StartupPath, name);
                if (Path.GetFullPath(link) != Path.GetFullPath(Path.Combine(here, name)))
                {
                    Directory.CreateDirectory(Path.Combine(here, "Data"));
                    System.Diagnostics.Process.Start("ln", "-sfn \"" + Path.Combine(here, name) + "\" \"" + link + "\"").WaitForExit();
                }
            }
        }

        public static string DataFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "telmebex.mdf"); }
        }

        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Runs a form's or panel's own (private) method, as its event would.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Any).Invoke(target, args);
        }

        /// <summary>A control of a form or panel, declared on its class or a base class.</summary>
        public static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(target);
            }
        }

        /// <summary>Deletes the database file; the next query creates it from the schema.</summary>
        public static void Database()
        {
            File.Delete(DataFile);
            Com.TELMEBEX.AppCode.SysParam.SysParamService.dtSysParam = null;
            Com.TELMEBEX.AppCode.Common.PubShare.InitParaAndSqlTemp();
        }

        /// <summary>Runs action while a timer hands every open form to each, as a user would answer it.</summary>
        public static void WhileOpen(Action<Form> each, Action action)
        {
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    {
                        each(form);
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>True once the image is disposed: GDI+ then refuses to read it.</summary>
        public static bool Released(System.Drawing.Image image)
        {
            try
            {
                return image.Width < 0;
            }
            catch (ArgumentException)
            {
                return true;
            }
        }

        public static bool IsMessageBox(Form form)
        {
            return form.GetType().FullName.Contains("MessageBox");
        }

        /// <summary>Runs action while a timer closes every message box it shows; returns how many were closed.</summary>
        public static int ClosingMessageBoxes(Action action)
        {
            int closed = 0;
            WhileOpen(form =>
            {
                if (IsMessageBox(form))
                {
                    form.Close();
                    closed++;
                }
            }, action);
            return closed;
        }

        /// <summary>Runs action while every message box it shows is answered with answer.</summary>
        public static void AnsweringMessageBoxes(DialogResult answer, Action action)
        {
            WhileOpen(form =>
            {
                if (IsMessageBox(form))
                {
                    form.DialogResult = answer;
                }
            }, action);
        }
    }
}
