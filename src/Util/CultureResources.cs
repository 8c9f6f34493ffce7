/*
 * The cultures the program offers in its Language menu. Each menu item's Tag names one of them;
 * a culture is listed here once its resource texts exist.
 */
using System.Collections.Generic;
using System.Globalization;

namespace LADataEditor.Util
{
    /// <summary>
    /// 選択可能な言語
    /// </summary>
    public static class CultureResources
    {
        /// <summary>
        /// 選択可能なカルチャ
        /// </summary>
        public static readonly IList<CultureInfo> Cultures = new List<CultureInfo>
        {
            new CultureInfo("en-US"),
            new CultureInfo("ja-JP"),
            new CultureInfo("de-DE"),
            new CultureInfo("fr-FR"),
            new CultureInfo("it-IT"),
            new CultureInfo("th-TH"),
            new CultureInfo("zh-TW"),
            new CultureInfo("ko-KR"),
            new CultureInfo("zh-CN"),
        }.AsReadOnly();
    }
}
