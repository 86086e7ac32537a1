/*
 * Keeps named string settings in memory and persists them as an XML-serialized list of name/value
 * pairs. The constructor loads the list from a per-company, per-assembly file under the common
 * application data folder, if that file exists. GetValue, GetValueInt, SetValue and Exists scan
 * the list by name, and AddSetting decides whether unknown keys are appended. Changes reach disk
 * only when Save is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace GetAmazonOrder
{
    /// <summary>
    /// One setting entry; public fields so XmlSerializer writes Name and Value as child elements.
    /// </summary>
    public class XMLObject
    {
        public string Name;
        public string Value;
    }

    public class CSetting
    {
        #region プロパティ
        /// <summary>
        /// When true, reads and writes of unknown keys append a new entry, so the next Save records
        /// them.
        /// </summary>
        public bool AddSetting { get; set; }
        #endregion

        #region private フィールド
        string SettingFilePath;

        /// <summary>
        /// Starts empty, so a missing settings file means every lookup falls through to the
        /// not-found path.
        /// </summary>
        private List<XMLObject> Settings = new List<XMLObject>();
        #endregion

        #region コンストラクタ（引数なし）
        /// <summary>
        /// 設定ファイルからの読込
        /// </summary>
        public CSetting()
        {
            var attribute = GetAssemblyAttribute<AssemblyCompanyAttribute>();
            var specialFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Builds, for example, CommonApplicationData\Company\App\App.settings, where App is
            // the assembly file name without its extension.
            SettingFilePath = specialFolder + "\\" + attribute.Company + "\\" + Path.GetFileNameWithoutExtension(GetType().Assembly.Location) + "\\" + Path.GetFileNameWithoutExtension(GetType().Assembly.Location) + ".settings";

            // With no file yet, the empty list stays and Save will create the file later.
            if (!File.Exists(SettingFilePath))
            {
                return;
            }

            // UTF-8 without a byte order mark, matching what Save writes.
            using (StreamReader fileStream = new StreamReader(SettingFilePath, new UTF8Encoding(false)))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<XMLObject>));

                Settings = (List<XMLObject>)xmlSerializer.Deserialize(fileStream);
            }
        }

        /// <summary>
        /// Returns the first matching attribute on the executing assembly, or null when none is
        /// declared.
        /// </summary>
        private static T GetAssemblyAttribute<T>() where T : Attribute
        {
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(T), true);
            if (attributes == null || attributes.Length == 0)
            {
                return default(T);
            }
            return (T)attributes[0];
        }
        #endregion

        /// <summary>
        /// 値の取得
        /// </summary>
        /// <param name="pKeyName">キー</param>
        /// <returns></returns>
        public string GetValue(string pKeyName)
        {
            // Linear scan; if a name appears twice, the first entry wins.
            foreach(var elem in Settings)
            {
                if(elem.Name == pKeyName)
                {
                    return elem.Value;
                }
            }

            // Records the requested key with an empty value so it shows up in the file after Save.
            if (AddSetting)
            {
                Settings.Add(new XMLObject() { Name = pKeyName, Value = "" });
            }

            return "";
        }

        /// <summary>
        /// 値の取得
        /// </summary>
        /// <param name="pKeyName">キー</param>
        /// <returns></returns>
        public int GetValueInt(string pKeyName)
        {
            // A missing key yields an empty string here, which parses as failure.
            var Value = GetValue(pKeyName);
            int Result = -1;

            // TryParse leaves 0 on failure, so a result of 0 alone cannot tell "0" from text that
            // did not parse.
            int.TryParse(Value, out Result);

            if (Result != 0)
            {
                return Result;
            }

            // Tells a real zero from a failed parse: "0" gives 0, while "abc" or "" give -1; a
            // stored "-1" also gives -1.
            if(Value == "0")
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="pKeyName">キー</param>
        /// <param name="pObject">設定値</param>
        public void SetValue(string pKeyName, object pObject)
        {
            // Updates only the first entry with that name.
            foreach (var elem in Settings)
            {
                if (elem.Name == pKeyName)
                {
                    elem.Value = pObject.ToString();
                    return;
                }
            }

            // Without AddSetting, a value for an unknown key is dropped.
            if(AddSetting)
            {
                Settings.Add(new XMLObject() { Name = pKeyName, Value = pObject.ToString() });
            }
        }

        /// <summary>
        /// 指定したキーを持つ要素が存在するかを確認する
        /// </summary>
        /// <param name="pKeyName">確認するキー</param>
        /// <returns>trueの時、要素が存在する</returns>
        public bool Exists(string pKeyName)
        {
            foreach (var elem in Settings)
            {
                if (elem.Name == pKeyName)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ファイルに保存
        /// </summary>
        public void Save()
        {
            // Writes the entire in-memory list, replacing any existing file.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<XMLObject>));

            // Creates the company and application folders on first save.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingFilePath));
            StreamWriter fileStream = new StreamWriter(SettingFilePath,
                false, new UTF8Encoding(false));

            xmlSerializer.Serialize(fileStream, Settings);
            fileStream.Close();
        }
    }
}
