/*
 * Entry point. On the first start, when AppSettings.xml does not exist yet, FrmLanguageSelect asks
 * for the display language and the choice is stored before the main form opens.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace LADataEditor
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();

      AppSettings appSettings = new AppSettings();
      if (!File.Exists(appSettings.XMLFullPath))
      {
        FrmLanguageSelect frmLanguageSelect = new FrmLanguageSelect();
        if (frmLanguageSelect.ShowDialog() == DialogResult.OK)
        {
          appSettings.SetDefault();
          appSettings.UpdateLanguage(new CultureInfo(frmLanguageSelect.GetLanguage == FrmLanguageSelect.Language.Japanese ? "ja-JP" : "en-US"));
          new XmlControl().Save(appSettings);
        }
      }

      Application.Run(new FrmMain());
    }
  }
}
