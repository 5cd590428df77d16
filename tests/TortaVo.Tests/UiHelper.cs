using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace TortaVo.Tests
{
    /// <summary>Drives the program's forms from a test: private members by name, and the message
    /// boxes the code shows, which are read and closed so the call goes on.</summary>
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

        static IEnumerable<Form> CollectionOf(FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }
    }
}
