/*
 * The Help > About box: shows the program's name (AboutTitleName) and its version
 * (AboutVersionName filled with the assembly version), closed with OK.
 */
using System.Reflection;
using System.Windows.Forms;
using LADataEditor.Properties;

namespace LADataEditor
{
  public partial class FrmAboutBox : Form
  {
    public FrmAboutBox()
    {
      InitializeComponent();

      this.Text = Resources.AboutTitleName;
      this.lbTitleName.Text = Resources.AboutTitleName;
      this.lbVersionName.Text = string.Format(Resources.AboutVersionName, Assembly.GetExecutingAssembly().GetName().Version);
    }
  }
}
