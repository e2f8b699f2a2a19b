using System;
using System.Linq;
using System.Windows.Forms;

namespace DL5c
{
    static class Program
    {
        // Starts the main window; a report file named on the command line is opened at start.
        [STAThread]
        static void Main(string[] args)
        {
            FormDL5c form = new FormDL5c(args);
            // Mono's X11 windows do not take the designer's stacking order when they are first
            // shown, which leaves the logo panel under the plots: restack them in that order.
            form.Shown += delegate
            {
                foreach (Control control in form.Controls.Cast<Control>().Reverse().ToArray())
                    control.BringToFront();
                form.Refresh();
            };
            Application.Run(form);
        }
    }
}
