using System;
using System.Windows.Forms;

namespace IxreNo
{
    class LoaderApplication
    {
        /// <summary>
        /// Shows the exception message only, in a modal box with a fixed title.
        /// </summary>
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
