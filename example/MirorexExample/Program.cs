using System;
using System.Drawing;
using System.Windows.Forms;
using Selnelin.Mirorex;

namespace MirorexExample
{
    /// <summary>
    /// A form holding a banner and a label; the manager initializes itself from App.config.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Form oForm = new Form();
            oForm.Text = "Mirorex example";
            oForm.ClientSize = new Size(320, 343);
            oForm.Controls.Add(new MirorexBanner { Location = new Point(10, 10) });
            oForm.Controls.Add(new MirorexLabel { Location = new Point(10, 300) });
            Application.Run(oForm);
        }
    }
}
