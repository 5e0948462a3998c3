/*
 * Appends one line of text to Debug.txt in the installation folder, creating the file if it is
 * missing, and silently discards any exception.
 */
using System.IO;
using System.Windows.Forms;
namespace WelneLix
{
  public partial class MainWindow : Form
  {
    private void CreateLogFile(string strText)
    {
      try
      {
        StreamWriter sw;
        FileStream fs1 = null;
        FileInfo fi1;
        string strLogFile = this.strInstallationPath + "/" + "Debug.txt";
        fi1 = new System.IO.FileInfo(strLogFile);
        if (!fi1.Exists)
        {
          // We need to create a new file
          fs1 = fi1.Create();
        }
        else
        {
          // Append mode writes after the existing content.
          fs1 = new System.IO.FileStream(strLogFile, System.IO.FileMode.Append);
        }

        sw = new System.IO.StreamWriter(fs1);
        sw.WriteLine(strText);
        // Closing the writer flushes the text and closes the underlying file stream.
        sw.Close();
      }
      catch (System.Exception)
      {

      }
    }
  }
}
