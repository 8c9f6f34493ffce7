using System;
using System.ComponentModel;
using System.Windows.Forms;
using LADataEditor.Properties;

namespace LADataEditor
{
    public class FrmSelectGroup : Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectGroup));
            this.lbSelectGroup = new System.Windows.Forms.Label();
            this.comboGroupSelect = new System.Windows.Forms.ComboBox();
            this.btnGroupSetting = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbSelectGroup
            // 
            resources.ApplyResources(this.lbSelectGroup, "lbSelectGroup");
            this.lbSelectGroup.Name = "lbSelectGroup";
            // 
            // comboGroupSelect
            // 
            resources.ApplyResources(this.comboGroupSelect, "comboGroupSelect");
            this.comboGroupSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGroupSelect.FormattingEnabled = true;
            this.comboGroupSelect.Name = "comboGroupSelect";
            // 
            // btnGroupSetting
            // 
            resources.ApplyResources(this.btnGroupSetting, "btnGroupSetting");
            this.btnGroupSetting.Name = "btnGroupSetting";
            this.btnGroupSetting.UseVisualStyleBackColor = true;
            this.btnGroupSetting.Click += new System.EventHandler(this.btnGroupSetting_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSelectGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGroupSetting);
            this.Controls.Add(this.comboGroupSelect);
            this.Controls.Add(this.lbSelectGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectGroup";
            this.Load += new System.EventHandler(this.FrmSelectGroup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lbSelectGroup;
        private ComboBox comboGroupSelect;
        private Button btnGroupSetting;
        private Button btnCancel;

        private int groupNo;
        private int groupCount;
        private int selectGroupNo;
        private Kind kind;

        /// <summary>
        /// ダイアログの種別
        /// </summary>
        public enum Kind
        {
            Import,
            Export
        }

        /// <summary>
        /// 選択したグループ番号プロパティ
        /// </summary>
        public int GetGroupNo
        {
            get { return groupNo; }
        }

        // パラメータ付きコンストラクタ
        public FrmSelectGroup(Kind kind, int groupCount, int selectGroupNo)
        {
            InitializeComponent();

            this.kind = kind;
            this.groupCount = groupCount;
            this.selectGroupNo = selectGroupNo;
        }

        private void FrmSelectGroup_Load(object sender, EventArgs e)
        {
            initializeSetting();
            initializeResource();
        }

        private void btnGroupSetting_Click(object sender, EventArgs e)
        {
            groupNo = comboGroupSelect.SelectedIndex;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //フォーム初期化
        private void initializeSetting()
        {
            if (kind == Kind.Import)
            {
                this.Text = Resources.App_GroupSelectImport;
            }
            else if (kind == Kind.Export)
            {
                this.Text = Resources.App_GroupSelectExport;
            }
            for (int i = 0; i < groupCount; i++)
            {
                this.comboGroupSelect.Items.Add(i + 1);
            }
            comboGroupSelect.SelectedIndex = selectGroupNo;
        }

        //リソース初期化
        private void initializeResource()
        {
        }
    }
}
