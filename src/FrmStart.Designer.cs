namespace LADataEditor
{
  partial class FrmStart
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStart));
      this.btnCreateFile = new System.Windows.Forms.Button();
      this.btnFileLoad = new System.Windows.Forms.Button();
      this.btnQuit = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnCreateFile
      // 
      resources.ApplyResources(this.btnCreateFile, "btnCreateFile");
      this.btnCreateFile.Name = "btnCreateFile";
      this.btnCreateFile.UseVisualStyleBackColor = true;
      this.btnCreateFile.Click += new System.EventHandler(this.btnCreateFile_Click);
      // 
      // btnFileLoad
      // 
      resources.ApplyResources(this.btnFileLoad, "btnFileLoad");
      this.btnFileLoad.Name = "btnFileLoad";
      this.btnFileLoad.UseVisualStyleBackColor = true;
      this.btnFileLoad.Click += new System.EventHandler(this.btnFileLoad_Click);
      // 
      // btnQuit
      // 
      resources.ApplyResources(this.btnQuit, "btnQuit");
      this.btnQuit.Name = "btnQuit";
      this.btnQuit.UseVisualStyleBackColor = true;
      this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
      // 
      // FrmStart
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.btnQuit;
      this.Controls.Add(this.btnQuit);
      this.Controls.Add(this.btnFileLoad);
      this.Controls.Add(this.btnCreateFile);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmStart";
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button btnCreateFile;
    private System.Windows.Forms.Button btnFileLoad;
    private System.Windows.Forms.Button btnQuit;
  }
}
