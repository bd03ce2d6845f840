/*
 * Starts the Windows Forms app: it loads the model lists, then opens a DownloadForm whose access
 * level is chosen from the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace IxreNo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs before any form is constructed, so the lists are already loaded when
            // DownloadForm is built.
            FenvedorModel.loadModelLists();
            // Arguments must match exactly and case-sensitively: "In House", "Out House" or
            // "Debug". Anything else, including no arguments, falls through to InHouse.
            if (args.Length == 2 && args[0] == "In" && args[1] == "House")
            {
              
                Application.Run(new DownloadForm(LoaderAccess.InHouse));
            }

            else if (args.Length == 2 && args[0] == "Out" && args[1] == "House")
            {
                Application.Run(new DownloadForm(LoaderAccess.OutHouse));
            }
            else if (args.Length == 1 && args[0] == "Debug")
            {
                Application.Run(new DownloadForm(LoaderAccess.Debug));
            }

            else {
                Application.Run(new DownloadForm(LoaderAccess.InHouse));
            }  
        }
    }
}
