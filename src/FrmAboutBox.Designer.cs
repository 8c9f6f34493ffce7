namespace LADataEditor
{
  partial class FrmAboutBox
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAboutBox));
      this.lbTitleName = new System.Windows.Forms.Label();
      this.lbVersionName = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lbTitleName
      // 
      resources.ApplyResources(this.lbTitleName, "lbTitleName");
      this.lbTitleName.Name = "lbTitleName";
      // 
      // lbVersionName
      // 
      resources.ApplyResources(this.lbVersionName, "lbVersionName");
      this.lbVersionName.Name = "lbVersionName";
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Name = "btnOK";
      this.btnOK.UseVisualStyleBackColor = true;
      // 
      // FrmAboutBox
      // 
      resources.ApplyResources(this, "$this");
      this.AcceptButton = this.btnOK;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lbVersionName);
      this.Controls.Add(this.lbTitleName);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmAboutBox";
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label lbTitleName;
    private System.Windows.Forms.Label lbVersionName;
    private System.Windows.Forms.Button btnOK;
  }
}
