using System;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace S_plane.Tests
{
    /// <summary>
    /// Drives the program's forms the way a user does: the mouse is put on the screen with
    /// Cursor.Position and the controls' own mouse, key and click events are raised.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Any).GetValue(o);
        }

        /// <summary>
        /// Starts the main window as Program does, after closing any left open by another test.
        /// </summary>
        public static FormMain Start()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
            FormMain form = new FormMain();
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(0, 0);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static CT_PZK_System System(FormMain form)
        {
            return Get<CT_PZK_System>(form, "system");
        }

        public static Control Plane(FormMain form)
        {
            return Get<Control>(form, "panelSPlane");
        }

        public static void Raise(Control c, string on, EventArgs e)
        {
            typeof(Control).GetMethod(on, Any).Invoke(c, new object[] { e });
        }

        static MouseEventArgs Left()
        {
            return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        }

        /// <summary>
        /// Puts the mouse over the plane at s and raises MouseMove there.
        /// </summary>
        public static void MoveTo(FormMain form, Complex s)
        {
            Control plane = Plane(form);
            Cursor.Position = plane.PointToScreen(new Point(
                (int)Math.Round((s.Real + 2) / 4 * plane.Width),
                (int)Math.Round((-s.Imaginary + 2) / 4 * plane.Height)));
            Raise(plane, "OnMouseMove", Left());
        }

        public static void Press(Control c)
        {
            Raise(c, "OnMouseDown", Left());
        }

        public static void Release(Control c)
        {
            Raise(c, "OnMouseUp", Left());
        }

        /// <summary>
        /// Presses a tool button, then clicks on the plane at s.
        /// </summary>
        public static void Place(FormMain form, string button, Complex s)
        {
            Press(Get<Control>(form, button));
            MoveTo(form, s);
            Press(Plane(form));
            Release(Plane(form));
        }

        public static void Key(FormMain form, Keys key)
        {
            Message msg = Message.Create(form.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            typeof(FormMain).GetMethod("ProcessCmdKey", Any).Invoke(form, new object[] { msg, key });
        }

        public static void Click(FormMain form, string menuItem)
        {
            Get<ToolStripMenuItem>(form, menuItem).PerformClick();
            Application.DoEvents();
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }
    }
}
