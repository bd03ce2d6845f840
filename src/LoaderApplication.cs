/*
 * Shows messages to the user in Windows Forms message boxes; exceptions are shown by their Message
 * under a fixed caption.
 */
using System;
using System.Windows.Forms;

namespace IxreNo
{
    class LoaderApplication
    {
        public static void ShowExceptionMessage(Exception ex)
        {
            MessageBox.Show(ex.Message, "Loader Exception");
        }

        public static void ShowMessage(String message)
        {
            MessageBox.Show(message);
        }

    }
}
