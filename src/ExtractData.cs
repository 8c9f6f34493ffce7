/*
 * Defines the XML shapes for the interface language and for the list of assistance-data
 * categories, meant for XmlSerializer; each class only holds public data plus a ToString for
 * inspection.
 */
using System.Xml.Serialization;


namespace LADataEditor
{
    // LANGUAGE設定
    [XmlRoot("LanguageSetting")]
    public class LanguageSetting
    {
        /// <summary> 言語設定 </summary>
        [System.Xml.Serialization.XmlAttribute("lang")]
        public string Language = defaultLanguage;

        /// <summary>
        /// Being static, it is set before any instance field initializer reads it, so a document
        /// without the lang attribute leaves Language at en-US.
        /// </summary>
        private static string defaultLanguage = "en-US";

        public override string ToString()
        {
            return string.Format("lang = {0}",Language);
        }

    }


    // パラメータ定義
    [XmlRoot("Items")]
    public class KindInfoSetting
    {
        /// <summary> 支援情報の定義群 </summary>
        public Item[] Items;

        public override string ToString()
        {
            string val = string.Empty;

            // Throws if Items is null, as when the document has no Items content; an empty array
            // yields an empty string. ItemNo is the array index, not KindNo: two items give
            // "ItemNo= 0 KindNo= 5 KindName= A, ItemNo= 1 KindNo= 7 KindName= B, ".
            for (int i = 0; i < this.Items.Length; i++)
            {
                val += string.Format("ItemNo= {0} KindNo= {1} KindName= {2}, ", i,this.Items[i].KindNo, this.Items[i].KindName);
            }

            return val;
        }

        /// <summary>
        /// 支援情報の種別定義
        /// </summary>
        public class Item
        {          
            /// <summary> 支援情報識別番号(要素番号) </summary>
            [XmlElement]            
            public string KindNo { get; set; }

            /// <summary> 支援情報の名称 </summary>
            [XmlElement]            
            public string KindName { get; set; }
        }
    }



}
