/*
 * Runs DiscoverForm as the main window, with visual styles, on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace GarviRen.Forms.Network
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new DiscoverForm());
        }
    }
}
