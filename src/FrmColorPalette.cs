/*
 * Shows up to 22 color labels built from a ColorInfoTable and hands the clicked color's key back
 * through ColorID with DialogResult.OK. The constructor fixes the label order in colorLabelList.
 * On Load, updatePalette fills labels in the table's enumeration order with each color's name,
 * background and a contrasting text color, and hides the surplus. The blank entry is skipped in
 * that pass and placed on the last shown label instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LADataEditor.Data;

namespace LADataEditor
{
  /// <summary>
  /// Form for the color palette window.
  /// </summary>
  public partial class FrmColorPalette : Form
  {
    /// <summary>
    /// Color ID.
    /// </summary>
    protected int colorID;
    /// <summary>
    /// Color palette.
    /// </summary>
    protected ColorInfoTable palette;
    /// <summary>
    /// List of color labels.
    /// </summary>
    protected List<Label> colorLabelList;
    /// <summary>
    /// Type of color palette.
    /// </summary>
    protected ColorPaletteManager.PaletteType paletteType = ColorPaletteManager.PaletteType.None;

    /// <summary>
    /// Constructor for FrmColorPalette.
    /// </summary>
    /// <param name="paletteType"></param>
    /// <param name="palette"></param>
    public FrmColorPalette(ColorPaletteManager.PaletteType paletteType, ColorInfoTable palette)
    {
      InitializeComponent();

      this.paletteType = paletteType;
      this.palette = palette;
      colorLabelList = new List<Label>
      {
        colorLabel1,
        colorLabel2,
        colorLabel3,
        colorLabel4,
        colorLabel5,
        colorLabel6,
        colorLabel7,
        colorLabel8,
        colorLabel9,
        colorLabel10,
        colorLabel11,
        colorLabel12,
        colorLabel13,
        colorLabel14,
        colorLabel15,
        colorLabel16,
        colorLabel17,
        colorLabel18,
        colorLabel19,
        colorLabel20,
        colorLabel21,
        colorLabel22
      };
    }

    /// <summary>
    /// Setter/getter methods for the Color ID.
    /// </summary>
    public int ColorID
    {
      get { return colorID; }
      set { colorID = value; }
    }

    #region 内部イベント

    /// <summary>
    /// フォーム：ロード
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FrmColorPalette_Load(object sender, EventArgs e)
    {
      initializeResource();
      updatePalette();
      // Runs after updatePalette, so every label, hidden ones included, gets a Bold font derived
      // from its current one.
      for (int i = 0; i < colorLabelList.Count; i++) colorLabelList[i].Font = new Font(colorLabelList[i].Font, FontStyle.Bold);

    }

    /// <summary>
    /// フォーム：ラベルマウスクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void colorLabel_Click(object sender, EventArgs e)
    {
      Label lb = sender as Label;
      // Tag is unboxed as int; updatePalette stores int keys, while the designer's string tags
      // would make this cast throw, so the cast holds only for labels filled there.
      colorID = (int)lb.Tag;
      // Setting DialogResult before Close lets a ShowDialog caller see OK and then read ColorID;
      // any other way of closing returns Cancel with ColorID unchanged.
      DialogResult = DialogResult.OK;
      Close();
    }

    #endregion

    #region 外部メソッド

    #endregion 外部メソッド

    #region 内部メソッド

    /// <summary>
    /// リソースの初期化
    /// </summary>
    private void initializeResource()
    {
    }

    protected void updatePalette()
    {
      // cnt is how many labels stay visible: the entries that are not null, capped at the label
      // count. A 10-entry table keeps labels 0 to 9 and hides 10 to 21.
      int cnt = palette.Values.Count(info => info != null);

      if (cnt > colorLabelList.Count)
      {
        cnt = colorLabelList.Count;
      }

      int index = 0;

      // Non-blank entries take labels in enumeration order, tagged with their key, until the
      // visible labels run out; null entries are skipped without using a label.
      foreach (KeyValuePair<int, ColorInfo> pair in palette)
      {
        if (pair.Key != ColorInfo.BlankColorID)
        {
          ColorInfo info = pair.Value;

          if (info != null && index < cnt)
          {
            colorLabelList[index].Tag = pair.Key;
            
            colorLabelList[index].Text = info.Name;
            colorLabelList[index].BackColor = info.DisplayColor;
            colorLabelList[index].ForeColor = getForeColor(info.DisplayColor);

            index++;
          }
        }
      }

      // 空白パレットを取得
      if (palette.ContainsKey(ColorInfo.BlankColorID))
      {
        // The blank color goes on the last visible label, tagged 0 rather than BlankColorID, so
        // picking it returns ColorID 0; with 10 entries including the blank one, nine colors fill
        // labels 0 to 8 and the blank takes label 9.
        ColorInfo info = palette[ColorInfo.BlankColorID];

        if (info != null)
        {
          colorLabelList[cnt - 1].Tag = 0;
          colorLabelList[cnt - 1].Text = info.Name;
          colorLabelList[cnt - 1].BackColor = info.DisplayColor;
          colorLabelList[cnt - 1].ForeColor = getForeColor(info.DisplayColor);
        }
      }

      for (index = cnt; index < colorLabelList.Count; index++)
      {
        colorLabelList[index].Visible = false;
        colorLabelList[index].Enabled = false;
      }
    }

    /// <summary>
    /// 背景カラーから適切な前景色を返す
    /// </summary>
    /// <param name="backColor"></param>
    /// <returns></returns>
    protected Color getForeColor(Color backColor)
    {
      // Chooses black text unless the brightest channel is below 127: (200, 30, 30) keeps black,
      // while (100, 100, 120) gets white.
      Color fore = Color.Black;
      byte highestBase = 0;

      if (highestBase < backColor.R)
      {
        highestBase = backColor.R;
      }

      if (highestBase < backColor.G)
      {
        highestBase = backColor.G;
      }

      if (highestBase < backColor.B)
      {
        highestBase = backColor.B;
      }

      if (highestBase < 127)
      {
        fore = Color.White;
      }
      return fore;
    }

    #endregion
  }
}
