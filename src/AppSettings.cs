/*
 * Holds the settings saved as XML under an AppSettings root: the Mode2 type settings, the series
 * list and the display language, each under its own element name. SetDefault fills the language
 * and series, UpdateLanguage replaces the language setting, and XMLFullPath names the file beside
 * the running executable.
 */
using System;
using System.Globalization;

namespace LADataEditor
{
     /// <summary>
    /// LA Editor AppSettings
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("AppSettings")]
    public class AppSettings
    {
        private static readonly string fileName = "AppSettings.xml";

        [System.Xml.Serialization.XmlElement("Mode2TypeSetting")]
        public Mode2Settings SMode2typeSettings { get; set; }

        [System.Xml.Serialization.XmlElement("KindInfoSetting")]
        public KindInfoSetting KindInfoSetting { get; set; }

        [System.Xml.Serialization.XmlElement("LanguageSetting")]
        public LanguageSetting LanguageSetting { get; set; }

        public void SetDefault()
        {
            // SetDefault leaves SMode2typeSettings untouched, so on a new instance it stays null.
            this.LanguageSetting = new LanguageSetting();
            this.LanguageSetting.Language = @"en-US";

            // シリーズ名の初期値をセット
            this.KindInfoSetting = new KindInfoSetting();
            // The default series list has exactly one entry, with KindNo 1.
            this.KindInfoSetting.Items = new KindInfoSetting.Item[1];
            this.KindInfoSetting.Items[0] = new KindInfoSetting.Item();
            this.KindInfoSetting.Items[0].KindNo = @"1";
            this.KindInfoSetting.Items[0].KindName = @"LA6";
        }

        /// <summary>
        /// 表示言語を切り替える
        /// </summary>
        /// <param name="culture">言語を示すカルチャ(nullで初期値)</param>
        public bool UpdateLanguage(System.Globalization.CultureInfo culture)
        {
            bool ret = true;

            try
            {
                // A null culture installs a LanguageSetting that keeps whatever language value its
                // constructor gives. False is returned only if creating or filling the setting
                // throws.
                if (culture != null)
                {
                    this.LanguageSetting = new LanguageSetting();
                    this.LanguageSetting.Language = culture.Name;
                }
                else
                {
                    this.LanguageSetting = new LanguageSetting();
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// returns absolute XML path
        /// </summary>
        public string XMLFullPath
        {
            get
            {
                var asm = System.Reflection.Assembly.GetEntryAssembly();
                // Example: an executable in folder X yields X\AppSettings.xml. The folder comes
                // from the entry assembly's location, not from the working directory.
                return System.IO.Path.Combine(System.IO.Directory.GetParent(asm.Location).FullName, AppSettings.fileName);
            }
        }
    }
}
