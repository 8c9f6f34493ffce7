namespace LADataEditor
{
    partial class FrmLanguageSelect
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton radioJapanese;
        private System.Windows.Forms.RadioButton radioEnglish;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLanguageSelect));
            this.radioJapanese = new System.Windows.Forms.RadioButton();
            this.radioEnglish = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // radioJapanese
            // 
            resources.ApplyResources(this.radioJapanese, "radioJapanese");
            this.radioJapanese.Name = "radioJapanese";
            this.radioJapanese.TabStop = true;
            this.radioJapanese.UseVisualStyleBackColor = true;
            // 
            // radioEnglish
            // 
            resources.ApplyResources(this.radioEnglish, "radioEnglish");
            this.radioEnglish.Name = "radioEnglish";
            this.radioEnglish.TabStop = true;
            this.radioEnglish.UseVisualStyleBackColor = true;
            // 
            // FrmLanguageSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.radioEnglish);
            this.Controls.Add(this.radioJapanese);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLanguageSelect";
            this.Load += new System.EventHandler(this.FrmLanguageSelect_Load);
            this.Shown += new System.EventHandler(this.FrmLanguageSelect_Shown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
