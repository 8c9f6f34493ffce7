/*
 * Lets the user pick a device model from the settings list loaded by XmlControl and returns its
 * number. On Load the combo box lists every KindName in order with the first preselected. The set
 * button finds the entry whose KindName matches, parses its KindNo into kindNo and closes with
 * DialogResult.OK, and callers then read GetKindNo.
 */
using System;
using System.Windows.Forms;

namespace LADataEditor
{
  /// <summary>
  /// Form for selecting the model.
  /// </summary>
  public partial class FrmSelectModel : Form
  {
    private KindInfoSetting kindInfo = new KindInfoSetting();

    /// <summary>
    /// Constructor for FrmSelectModel.
    /// </summary>
    public FrmSelectModel()
    {
      InitializeComponent();
    }

    #region 外部イベント

    #endregion 外部イベント

    #region 外部メソッド

    #endregion 外部メソッド

    #region 内部イベント

    private void FrmSelectModel_Load(object sender, EventArgs e)
    {
      //表示させるフォーム変数初期値の取得
      //ｺﾝﾎﾞﾎﾞｯｸｽにｱｲﾃﾑを設定する
      initializeSetting();

      initializeResource();
    }

    private void btnKindSetting_Click(object sender, EventArgs e)
    {
      //設定ファイルの機種名と一致する機種No取得
      for (int i = 0; i < kindInfo.Items.Length; i++)
      {
        // The first name match wins, so duplicate KindNames yield the earlier KindNo; with no
        // match kindNo keeps its previous value, 0 on first use.
        if (comboKindSelect.SelectedItem.ToString() == kindInfo.Items[i].KindName)
        {
          // int.Parse throws FormatException when KindNo is not a whole number.
          kindNo = int.Parse(kindInfo.Items[i].KindNo);
          break;
        }
      }
      
      DialogResult = DialogResult.OK;
      Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      Close();
    }
    #endregion 内部イベント

    #region 外部メソッド


    #endregion 外部メソッド

    #region 内部メソッド


    /// <summary>
    /// 設定ファイルからｺﾝﾎﾞﾎﾞｯｸｽに
    /// 機種一覧を表示させる
    /// </summary>
    private void initializeSetting()
    {
      XmlControl xml = new XmlControl();
      kindInfo = xml.Load().KindInfoSetting;

      for (int index = 0; index < kindInfo.Items.Length; index++)
      {
        comboKindSelect.Items.Add(kindInfo.Items[index].KindName);
      }
      // An empty model list makes this assignment throw ArgumentOutOfRangeException.
      comboKindSelect.SelectedIndex = 0;  //初期値0
    }



    /// <summary>
    /// リソースの初期化
    /// </summary>
    private void initializeResource()
    {
    }

    #endregion 内部メソッド

    #region 外部プロパティ

    public int GetKindNo
    {
      get { return kindNo; }
    }
    #endregion 外部プロパティ

    #region 内部プロパティ
    private int kindNo;


    #endregion 内部プロパティ
  }
}
