/*
 * Starts the program by running MainForm on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace ConfigSOLMEVIA
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
