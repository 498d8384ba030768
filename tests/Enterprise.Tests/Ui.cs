using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Enterprise.Tests
{
    /// <summary>Drives the programs' forms as a user would: private handlers, fields, dialogs.</summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(Any).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m == null) continue;
                try { return m.Invoke(o is Type ? null : o, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void Set(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) { f.SetValue(o, value); return; }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Shows the control on a form, so that its Load runs.</summary>
        public static Form Host(Control c)
        {
            var f = c as Form ?? new Form { Width = 1000, Height = 700 };
            if (f != c) f.Controls.Add(c);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Runs the action; each window it opens is handed to answer once.</summary>
        public static void Dialogs(Action action, Action<Form> answer)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Visible && seen.Add(f)) f.BeginInvoke(new Action(() => answer(f)));
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Presses a picker's «…» (its btnSelect) as a user can: only while it is enabled, as Windows
        /// does (Mono's PerformClick clicks a disabled button too).</summary>
        public static void PressSelect(Control form, string picker)
        {
            var b = Get<ToolStripButton>(Get<Control>(form, picker), "btnSelect");
            if (b.Enabled && b.Available) b.PerformClick();
        }

        public static bool IsMessageBox(Form f) { return f.GetType().Name == "MessageBoxForm"; }

        /// <summary>Presses the first of the buttons that a message box has (or closes a form) with the given result.</summary>
        public static void Press(Form f, params DialogResult[] rs)
        {
            Button b = rs.Select(r => All(f).OfType<Button>().FirstOrDefault(x => x.DialogResult == r)).FirstOrDefault(x => x != null);
            if (b != null) b.PerformClick(); else f.DialogResult = rs[0];
        }

        /// <summary>The text of a PDF file through poppler's pdftotext ("-layout " keeps the columns of the page).</summary>
        public static string PdfText(string file, string options = "")
        {
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", options + "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>The text of a message box or form, with its controls' texts.</summary>
        public static string Text(Form f)
        {
            return f.Text + " " + string.Join(" ", All(f).Select(c => c.Text)) + " " + Get<string>(f, "msgbox_text", null);
        }

        static T Get<T>(object o, string name, T dflt)
        {
            try { return Get<T>(o, name); } catch (MissingFieldException) { return dflt; }
        }

        /// <summary>Every control of a form or control, nested ones included.</summary>
        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }
    }
}
