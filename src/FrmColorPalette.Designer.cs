namespace LADataEditor
{
  partial class FrmColorPalette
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmColorPalette));
      this.colorLabel20 = new System.Windows.Forms.Label();
      this.colorLabel10 = new System.Windows.Forms.Label();
      this.colorLabel19 = new System.Windows.Forms.Label();
      this.colorLabel9 = new System.Windows.Forms.Label();
      this.colorLabel18 = new System.Windows.Forms.Label();
      this.colorLabel17 = new System.Windows.Forms.Label();
      this.colorLabel8 = new System.Windows.Forms.Label();
      this.colorLabel16 = new System.Windows.Forms.Label();
      this.colorLabel7 = new System.Windows.Forms.Label();
      this.colorLabel15 = new System.Windows.Forms.Label();
      this.colorLabel6 = new System.Windows.Forms.Label();
      this.colorLabel14 = new System.Windows.Forms.Label();
      this.colorLabel5 = new System.Windows.Forms.Label();
      this.colorLabel13 = new System.Windows.Forms.Label();
      this.colorLabel4 = new System.Windows.Forms.Label();
      this.colorLabel12 = new System.Windows.Forms.Label();
      this.colorLabel3 = new System.Windows.Forms.Label();
      this.colorLabel21 = new System.Windows.Forms.Label();
      this.colorLabel11 = new System.Windows.Forms.Label();
      this.colorLabel2 = new System.Windows.Forms.Label();
      this.colorLabel1 = new System.Windows.Forms.Label();
      this.colorLabel22 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // colorLabel20
      // 
      this.colorLabel20.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel20, "colorLabel20");
      this.colorLabel20.Name = "colorLabel20";
      this.colorLabel20.Tag = "20";
      this.colorLabel20.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel10
      // 
      this.colorLabel10.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel10, "colorLabel10");
      this.colorLabel10.Name = "colorLabel10";
      this.colorLabel10.Tag = "10";
      this.colorLabel10.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel19
      // 
      this.colorLabel19.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel19, "colorLabel19");
      this.colorLabel19.Name = "colorLabel19";
      this.colorLabel19.Tag = "19";
      this.colorLabel19.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel9
      // 
      this.colorLabel9.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel9, "colorLabel9");
      this.colorLabel9.Name = "colorLabel9";
      this.colorLabel9.Tag = "09";
      this.colorLabel9.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel18
      // 
      this.colorLabel18.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel18, "colorLabel18");
      this.colorLabel18.Name = "colorLabel18";
      this.colorLabel18.Tag = "18";
      this.colorLabel18.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel17
      // 
      this.colorLabel17.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel17, "colorLabel17");
      this.colorLabel17.Name = "colorLabel17";
      this.colorLabel17.Tag = "17";
      this.colorLabel17.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel8
      // 
      this.colorLabel8.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel8, "colorLabel8");
      this.colorLabel8.Name = "colorLabel8";
      this.colorLabel8.Tag = "08";
      this.colorLabel8.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel16
      // 
      this.colorLabel16.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel16, "colorLabel16");
      this.colorLabel16.Name = "colorLabel16";
      this.colorLabel16.Tag = "16";
      this.colorLabel16.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel7
      // 
      this.colorLabel7.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel7, "colorLabel7");
      this.colorLabel7.Name = "colorLabel7";
      this.colorLabel7.Tag = "07";
      this.colorLabel7.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel15
      // 
      this.colorLabel15.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel15, "colorLabel15");
      this.colorLabel15.Name = "colorLabel15";
      this.colorLabel15.Tag = "15";
      this.colorLabel15.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel6
      // 
      this.colorLabel6.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel6, "colorLabel6");
      this.colorLabel6.Name = "colorLabel6";
      this.colorLabel6.Tag = "06";
      this.colorLabel6.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel14
      // 
      this.colorLabel14.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel14, "colorLabel14");
      this.colorLabel14.Name = "colorLabel14";
      this.colorLabel14.Tag = "14";
      this.colorLabel14.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel5
      // 
      this.colorLabel5.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel5, "colorLabel5");
      this.colorLabel5.Name = "colorLabel5";
      this.colorLabel5.Tag = "05";
      this.colorLabel5.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel13
      // 
      this.colorLabel13.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel13, "colorLabel13");
      this.colorLabel13.Name = "colorLabel13";
      this.colorLabel13.Tag = "13";
      this.colorLabel13.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel4
      // 
      this.colorLabel4.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel4, "colorLabel4");
      this.colorLabel4.Name = "colorLabel4";
      this.colorLabel4.Tag = "04";
      this.colorLabel4.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel12
      // 
      this.colorLabel12.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel12, "colorLabel12");
      this.colorLabel12.Name = "colorLabel12";
      this.colorLabel12.Tag = "12";
      this.colorLabel12.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel3
      // 
      this.colorLabel3.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel3, "colorLabel3");
      this.colorLabel3.Name = "colorLabel3";
      this.colorLabel3.Tag = "03";
      this.colorLabel3.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel21
      // 
      this.colorLabel21.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel21, "colorLabel21");
      this.colorLabel21.Name = "colorLabel21";
      this.colorLabel21.Tag = "21";
      this.colorLabel21.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel11
      // 
      this.colorLabel11.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel11, "colorLabel11");
      this.colorLabel11.Name = "colorLabel11";
      this.colorLabel11.Tag = "11";
      this.colorLabel11.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel2
      // 
      this.colorLabel2.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel2, "colorLabel2");
      this.colorLabel2.Name = "colorLabel2";
      this.colorLabel2.Tag = "02";
      this.colorLabel2.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel1
      // 
      this.colorLabel1.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel1, "colorLabel1");
      this.colorLabel1.Name = "colorLabel1";
      this.colorLabel1.Tag = "01";
      this.colorLabel1.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // colorLabel22
      // 
      this.colorLabel22.BackColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.colorLabel22, "colorLabel22");
      this.colorLabel22.Name = "colorLabel22";
      this.colorLabel22.Tag = "22";
      this.colorLabel22.Click += new System.EventHandler(this.colorLabel_Click);
      // 
      // FrmColorPalette
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.colorLabel20);
      this.Controls.Add(this.colorLabel10);
      this.Controls.Add(this.colorLabel19);
      this.Controls.Add(this.colorLabel9);
      this.Controls.Add(this.colorLabel18);
      this.Controls.Add(this.colorLabel17);
      this.Controls.Add(this.colorLabel8);
      this.Controls.Add(this.colorLabel16);
      this.Controls.Add(this.colorLabel7);
      this.Controls.Add(this.colorLabel15);
      this.Controls.Add(this.colorLabel6);
      this.Controls.Add(this.colorLabel14);
      this.Controls.Add(this.colorLabel5);
      this.Controls.Add(this.colorLabel13);
      this.Controls.Add(this.colorLabel4);
      this.Controls.Add(this.colorLabel12);
      this.Controls.Add(this.colorLabel3);
      this.Controls.Add(this.colorLabel22);
      this.Controls.Add(this.colorLabel21);
      this.Controls.Add(this.colorLabel11);
      this.Controls.Add(this.colorLabel2);
      this.Controls.Add(this.colorLabel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmColorPalette";
      this.Load += new System.EventHandler(this.FrmColorPalette_Load);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label colorLabel20;
    private System.Windows.Forms.Label colorLabel10;
    private System.Windows.Forms.Label colorLabel19;
    private System.Windows.Forms.Label colorLabel9;
    private System.Windows.Forms.Label colorLabel18;
    private System.Windows.Forms.Label colorLabel17;
    private System.Windows.Forms.Label colorLabel8;
    private System.Windows.Forms.Label colorLabel16;
    private System.Windows.Forms.Label colorLabel7;
    private System.Windows.Forms.Label colorLabel15;
    private System.Windows.Forms.Label colorLabel6;
    private System.Windows.Forms.Label colorLabel14;
    private System.Windows.Forms.Label colorLabel5;
    private System.Windows.Forms.Label colorLabel13;
    private System.Windows.Forms.Label colorLabel4;
    private System.Windows.Forms.Label colorLabel12;
    private System.Windows.Forms.Label colorLabel3;
    private System.Windows.Forms.Label colorLabel21;
    private System.Windows.Forms.Label colorLabel11;
    private System.Windows.Forms.Label colorLabel2;
    private System.Windows.Forms.Label colorLabel1;
    private System.Windows.Forms.Label colorLabel22;
  }
}
