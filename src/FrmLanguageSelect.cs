/*
 * Shows a dialog with two radio buttons and records the user's choice of Japanese or English. Once
 * the form is on screen, both buttons are cleared and only then wired to their handlers. The first
 * button checked after that stores its language, sets DialogResult to OK and closes the form.
 * Callers read the choice through GetLanguage.
 */
using System;
using System.Windows.Forms;

namespace LADataEditor
{
    public partial class FrmLanguageSelect : Form
    {
        public enum Language
        {
            Japanese = 0,
            English  = 1
        }

        /// <summary>
        /// Holds Japanese, the enum's zero value, until a button is picked, so a caller that closes
        /// the dialog without a pick still reads Japanese; only a pick sets DialogResult to OK.
        /// </summary>
        private Language selectLanguage;

        public Language GetLanguage
        {
            get
            {
                return this.selectLanguage;
            }
        }

        public FrmLanguageSelect()
        {
            InitializeComponent();                        
        }

        private void FrmLanguageSelect_Load(object sender, EventArgs e)
        {
            initializeResource();
        }

        private void radioJapanese_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioJapanese.Checked)
            {
                this.selectLanguage = Language.Japanese;
                // Setting OK before Close lets the caller of ShowDialog tell a real choice from
                // the window simply being closed.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
       
        }

        private void radioEnglish_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioEnglish.Checked)
            {
                this.selectLanguage = Language.English;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }

        }

        private void FrmLanguageSelect_Shown(object sender, EventArgs e)
        {            
            // Both buttons are cleared before subscribing, so any check state set by resources
            // before showing never counts as a choice, and these two assignments raise no handler
            // yet.
            this.radioJapanese.Checked = false;
            this.radioEnglish.Checked  = false;
            // Mono gives the first button the focus, which checks it, only after Shown: wire the
            // handlers once that has been processed.
            this.BeginInvoke(new Action(() =>
            {
                this.radioJapanese.Checked = false;
                this.radioJapanese.CheckedChanged += new System.EventHandler(this.radioJapanese_CheckedChanged);
                this.radioEnglish.CheckedChanged  += new System.EventHandler(this.radioEnglish_CheckedChanged);
            }));

        }

        private void initializeResource()
        {
        }

    }
}
