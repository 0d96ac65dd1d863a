using System;
using System.Windows.Forms;

namespace EvnoMex
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            FormAdjust_dfs2_file form = new FormAdjust_dfs2_file(args);
            // The constructor closes, and so disposes, the form after an unattended run and when
            // the units data can't be read.
            if (!form.IsDisposed) Application.Run(form);
        }
    }
}
