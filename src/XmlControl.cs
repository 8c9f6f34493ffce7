/*
 * Persists AppSettings as UTF-8 XML at the path the settings object itself supplies. Load writes
 * defaults to that path when no file exists, so the first run creates the file, and otherwise
 * deserializes the existing one.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace LADataEditor
{
	/// <summary>
	/// XMLファイルを操作するためのクラス
	/// </summary>
	public class XmlControl
	{
		public void Save(AppSettings appSettings)
		{
			// FileMode.Create replaces any existing file, so each save rewrites the whole settings
			// file.
			FileStream fs = new FileStream(appSettings.XMLFullPath, FileMode.Create);
			StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);

			//空の名前空間
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to the empty namespace keeps the serializer from adding its
			// default xsi and xsd declarations to the root element.
			ns.Add("", "");

			XmlSerializer serializer = new XmlSerializer(typeof(AppSettings));
			serializer.Serialize(sw, appSettings, ns);

			sw.Flush();
			sw.Close();
		}

		public AppSettings Load()
		{
			AppSettings appSettings = new AppSettings();

			//XMLファイルの存在有無を確認
			if(!File.Exists(appSettings.XMLFullPath))
			{
				appSettings.SetDefault();	//左記の場合デフォルトの初期化
				Save(appSettings);			//XMLファイル作成
			}
			else
			{
				FileStream fs = new FileStream(appSettings.XMLFullPath, FileMode.Open);
				XmlSerializer serializer = new XmlSerializer(typeof(AppSettings));

				try
				{
					// A malformed file makes Deserialize throw; the finally block still closes the
					// stream, and the exception reaches the caller.
					appSettings = (AppSettings)serializer.Deserialize(fs);
				}
				finally
				{
					fs.Close();
				}
			}

			Console.WriteLine(appSettings.ToString());
			return appSettings;
		}
	}

}
