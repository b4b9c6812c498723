using System;
using System.Reflection;
using System.Windows.Forms;

namespace EvvaTo.Tests
{
    /// <summary>Raises the input a user gives a control: its protected On* methods, as Windows Forms does.</summary>
    static class Ui
    {
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static void Key(Control control, Keys key) => Raise(control, "OnKeyDown", new KeyEventArgs(key));

        public static void Mouse(Control control, string method, int x, int y) =>
            Raise(control, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));

        /// <summary>Shows the control on a form, so that it is laid out and painted once.</summary>
        public static Form Host(params Control[] controls)
        {
            var form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            form.Refresh();
            Application.DoEvents();
            return form;
        }
    }
}
