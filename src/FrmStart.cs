/*
 * The start dialog that FrmMain_Load shows: the user begins with new data, built from default.dat
 * the way File > New builds it, or opens an existing .dat file. After DialogResult.OK the caller
 * reads GetReadFilePath (empty for new data), GetSettingData (with its Mode2Type set), IsNewData
 * and GetLoadFileData (the bytes of the opened file). Quit or closing the window leaves the result
 * at Cancel.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using LADataEditor.Properties;

namespace LADataEditor
{
  public partial class FrmStart : Form
  {
    private string readFilePath = string.Empty;
    private SettingDataFile settingData = new SettingDataFile();
    private bool isNewData;
    private byte[] loadFileData;

    public string GetReadFilePath
    {
      get { return this.readFilePath; }
    }

    public SettingDataFile GetSettingData
    {
      get { return this.settingData; }
    }

    public bool IsNewData
    {
      get { return this.isNewData; }
    }

    public byte[] GetLoadFileData
    {
      get { return this.loadFileData; }
    }

    public FrmStart()
    {
      InitializeComponent();

      this.Text = Resources.AboutTitleName;
      this.btnCreateFile.Text = Resources.MainWin_BtnCreateFile;
      this.btnFileLoad.Text = Resources.MainWin_BtnFileLoad;
      this.btnQuit.Text = Resources.MainWin_BtnQuit;
    }

    #region 内部イベント
    private void btnCreateFile_Click(object sender, EventArgs e)
    {
      this.createNewData();
    }

    private void btnFileLoad_Click(object sender, EventArgs e)
    {
      OpenFileDialog dialog = new OpenFileDialog();
      dialog.Filter = "Dat Files |*.dat";
      if (dialog.ShowDialog(this) == DialogResult.OK)
      {
        this.openFile(dialog.FileName);
      }
    }

    private void btnQuit_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }
    #endregion 内部イベント

    #region 内部メソッド
    /// <summary>
    /// 新規作成と同じく default.dat から新しいデータを作る
    /// </summary>
    internal void createNewData()
    {
      string path = Path.Combine(Application.StartupPath, Constants.FILE_NAME_DEFAULT);
      if (File.Exists(path) == false)
      {
        this.settingData.SetDefault();
        this.settingData.Save(path);
      }

      if (this.loadFile(path, this.btnCreateFile.Text))
      {
        this.settingData.Mode2Data.DataList = new ObservableCollection<Mode2ItemBase>();
        this.settingData.Mode2Data.Mode2Type = Mode2Info.Type1;
        this.isNewData = true;
        this.DialogResult = DialogResult.OK;
      }
    }

    /// <summary>
    /// 既存の設定ファイルを開く
    /// </summary>
    internal void openFile(string path)
    {
      if (this.loadFile(path, this.btnFileLoad.Text))
      {
        this.settingData.Mode2Data.SetMode2type(this.loadFileData);
        this.readFilePath = path;
        this.DialogResult = DialogResult.OK;
      }
    }

    /// <summary>
    /// 設定ファイルを読み込む。読めなければエラーを表示して false を返す
    /// </summary>
    private bool loadFile(string path, string title)
    {
      try
      {
        this.loadFileData = this.settingData.Load(path);
      }
      catch (Exception)
      {
        this.loadFileData = null;
      }

      if (this.loadFileData == null || this.loadFileData.Length <= 0)
      {
        MessageBox.Show(Resources.MsgErr_08 + "\r\n\r\n" + path, title + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }
      return true;
    }
    #endregion 内部メソッド
  }
}
