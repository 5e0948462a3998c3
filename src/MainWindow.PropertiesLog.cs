using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using NReco.PdfGenerator;
using Microsoft.Win32;
using SautinSoft.PdfVision;


namespace WelneLix
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        public string strInstallationPath = "";

        /// <summary>
        /// Appends one line per call to AllProperties_WelneLix.txt under
        /// strInstallationPath; any exception is swallowed, so a failed write is silent to the
        /// caller.
        /// </summary>
        private void WriteAllProperty(string strContent)
        {
            try
            {
                FileStream fs = null;
                FileInfo fi;
                string strFilePath = strInstallationPath + "\\" + "AllProperties_WelneLix.txt";
                fi = new FileInfo(strFilePath);
                // Creating when absent and appending otherwise keeps earlier entries; both paths
                // leave fs positioned at the end.
                if (!fi.Exists)
                    fs = fi.Create();
                else
                    fs = new FileStream(strFilePath, FileMode.Append);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(strContent);
                // Closing the writer flushes the line and closes fs too.
                sw.Close();

            }
            catch
            {

            }
        }
    }
}
