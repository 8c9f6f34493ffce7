namespace LADataEditor
{
  partial class FrmSelectModel
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectModel));
      this.lbSelectKind = new System.Windows.Forms.Label();
      this.comboKindSelect = new System.Windows.Forms.ComboBox();
      this.btnKindSetting = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lbSelectKind
      // 
      resources.ApplyResources(this.lbSelectKind, "lbSelectKind");
      this.lbSelectKind.Name = "lbSelectKind";
      // 
      // comboKindSelect
      // 
      resources.ApplyResources(this.comboKindSelect, "comboKindSelect");
      this.comboKindSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboKindSelect.FormattingEnabled = true;
      this.comboKindSelect.Name = "comboKindSelect";
      // 
      // btnKindSetting
      // 
      resources.ApplyResources(this.btnKindSetting, "btnKindSetting");
      this.btnKindSetting.Name = "btnKindSetting";
      this.btnKindSetting.UseVisualStyleBackColor = true;
      this.btnKindSetting.Click += new System.EventHandler(this.btnKindSetting_Click);
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // FrmSelectModel
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnKindSetting);
      this.Controls.Add(this.comboKindSelect);
      this.Controls.Add(this.lbSelectKind);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmSelectModel";
      this.Load += new System.EventHandler(this.FrmSelectModel_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lbSelectKind;
    private System.Windows.Forms.ComboBox comboKindSelect;
    private System.Windows.Forms.Button btnKindSetting;
    private System.Windows.Forms.Button btnCancel;
  }
}
