/*
 * Checks that ConstantList.CreateList builds its labels from the resources of the current culture.
 * The culture is set both on the thread and on the Resources class, whose set Culture takes the
 * place of the UI culture in lookups. Afterwards the previous UI culture is restored and the
 * resource culture is cleared.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using LADataEditor;
using Xunit;

namespace LADataEditor.Tests
{
    public class ResourceTests
    {
        // Sets the culture as FrmMain_Load does: the UI culture and Properties.Resources.Culture.
        private static void SetCulture(CultureInfo ui, CultureInfo resources)
        {
            Thread.CurrentThread.CurrentUICulture = ui;
            // Resources.Culture is internal, so it is set through reflection on the application's
            // assembly.
            typeof(ConstantList).Assembly.GetType("LADataEditor.Properties.Resources")
                .GetProperty("Culture", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, resources);
        }

        private static string[] CreateListIn(string culture)
        {
            SetCulture(new CultureInfo(culture), new CultureInfo(culture));
            ConstantList.CreateList();
            // The six lists are joined in a fixed order, so the same index names the same item in
            // each culture.
            return ConstantList.Mode2TypeList.Concat(ConstantList.BlinkingCycle2).Concat(ConstantList.BuzzerList)
                .Concat(ConstantList.LightingRepeatSettingList).Concat(ConstantList.StopInputDisplaySettingList)
                .Concat(ConstantList.IntervalSettingListType2).Select(item => item.Label).ToArray();
        }

        [Fact]
        public void CreateListFillsLabelsInTheCurrentCulture()
        {
            var before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                string[] english = CreateListIn("en-US");
                string[] japanese = CreateListIn("ja-JP");
                Assert.All(english.Concat(japanese), label => Assert.False(string.IsNullOrEmpty(label)));
                Assert.Equal("Time trigger", english[1]);
                Assert.Equal("時間トリガー", japanese[1]);
                Assert.NotEqual(english, japanese);
            }
            finally
            {
                // Null clears the resource culture, so later tests read resources through the UI
                // culture again.
                SetCulture(before, null);
            }
        }
    }
}
