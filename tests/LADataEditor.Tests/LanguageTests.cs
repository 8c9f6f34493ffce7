using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LADataEditor;
using Xunit;

namespace LADataEditor.Tests
{
    public class LanguageTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        // The entry point that the language test runs to give the test domain an entry assembly.
        public static void Main()
        {
        }

        // Clicks a Language menu item with the given Tag, answering the confirmation with OK.
        private static void ClickLanguage(FrmMain main, string tag)
        {
            MainFormDriver.Answering(main, () => typeof(FrmMain).GetMethod("toolStripMenuItemLanguageSubItem_Click", Private)
                .Invoke(main, new object[] { new ToolStripMenuItem { Tag = tag }, EventArgs.Empty }));
        }

        [Fact]
        public void LanguageChangeStoresTheCultureAndAnUnknownTagFallsBack()
        {
            // Mono leaves the test domain without the entry assembly that AppSettings.XMLFullPath
            // reads; running this assembly's (empty) Main sets it.
            if (Assembly.GetEntryAssembly() == null)
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(LanguageTests).Assembly.Location);
            string path = new AppSettings().XMLFullPath;
            using (var main = new FrmMain())
            {
                IntPtr handle = main.Handle;
                // as while a device job runs: the form refuses to close, so no restart follows
                typeof(FrmMain).GetField("isProcessing", Private).SetValue(main, true);

                // the Korean entry of the Language menu
                ClickLanguage(main, (string)((ToolStripMenuItem)MainFormDriver.Field(main, "koreanToolStripMenuItem")).Tag);
                Assert.Equal("ko-KR", new XmlControl().Load().LanguageSetting.Language);

                ClickLanguage(main, "xx-XX");
                Assert.Equal(new LanguageSetting().Language, new XmlControl().Load().LanguageSetting.Language);
            }
            File.Delete(path);
        }
    }
}
