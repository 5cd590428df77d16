using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TortaVo.Common.Function;

namespace TortaVo.Tests
{
    /// <summary>Drives the program's forms from a test: private members by name, and the message
    /// boxes the code shows, which are read and closed so the call goes on; and reads and writes the database.</summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, All);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        /// <summary>Runs the action and returns the texts of the message boxes it showed.</summary>
        public static List<string> Messages(Action action)
        {
            return Messages(action, DialogResult.None);
        }

        /// <summary>Like Messages, but answers each box with the given button (e.g. Yes to a
        /// "delete?" question); DialogResult.None just closes it.</summary>
        public static List<string> Messages(Action action, DialogResult answer)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(CollectionOf(Application.OpenForms)))
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", All);
                    seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    if (answer != DialogResult.None) f.DialogResult = answer;
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        public static KeyValuePair<string, Action<Form>> Answer(string form, Action<Form> act) { return new KeyValuePair<string, Action<Form>>(form, act); }

        static List<string> said;

        /// <summary>Runs the action; each form it opens whose type is named is answered once by its action,
        /// message boxes are read and confirmed (their texts returned), any other dialog fails the test.</summary>
        public static List<string> Drive(Action action, params KeyValuePair<string, Action<Form>>[] answers)
        {
            if (said != null) { action(); return said; } // already driven by an outer call
            HashSet<Form> done = new HashSet<Form>();
            Exception error = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && done.Add(f)).ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        said.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f));
                        Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK");
                        if (yes != null) yes.PerformClick(); else f.Close();
                    }
                    else if (f.Modal && !answers.Any(a => a.Key == f.GetType().Name))
                    {
                        error = error ?? new Exception("unexpected dialog " + f.GetType().Name);
                        f.Close();
                    }
                    foreach (var a in answers.Where(a => a.Key == f.GetType().Name))
                    {
                        // run from the message loop, not inside the tick, so the dialogs it opens are answered too
                        f.BeginInvoke((Action)delegate
                        {
                            try { a.Value(f); }
                            catch (Exception e) { error = error ?? e; if (!f.IsDisposed) f.Close(); }
                        });
                    }
                }
            };
            List<string> texts = said = new List<string>();
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); said = null; }
            if (error != null) throw new Exception("answering a dialog failed", error);
            return texts;
        }

        public static string Q(string sql) { object o = SqlHelper.ExecuteScalar(sql); return o == null ? "" : o.ToString(); }
        public static string Row(string cols, string from) { return Q("SELECT " + cols.Replace(",", "||'|'||") + " FROM " + from); }
        public static void X(string sql) { SqlHelper.ExecuteNonQuery(sql); }
        public static void Set(object f, string name, string text) { Ui.Field<Control>(f, name).Text = text; }
        public static void Click(object f, string handler, object sender = null) { Drive(() => Ui.Call(f, handler, sender, EventArgs.Empty)); }
        public static string Texts(object f, params string[] names) { return string.Join("|", names.Select(n => Ui.Field<Control>(f, n).Text)); }

        public static string Run(string file, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true }))
                return p.StandardOutput.ReadToEnd();
        }

        public static string[] Pdfs()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            return Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
        }

        /// <summary>Waits (at most 10 s) for a new PDF printout holding the text; returns its text.</summary>
        public static string Printed(string[] before, string text)
        {
            for (int i = 0; i < 100; i++, System.Threading.Thread.Sleep(100))
                foreach (string file in Pdfs().Except(before))
                {
                    string s = Run("pdftotext", "\"" + file + "\" -");
                    if (s.Contains(text)) return s;
                }
            return "(no printout with " + text + ")";
        }

        static IEnumerable<Form> CollectionOf(FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }
    }
}
