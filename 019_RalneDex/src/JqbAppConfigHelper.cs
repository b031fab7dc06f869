using System.Collections.Generic;
using System.Configuration;

namespace RalneDex
{
    /// <summary>
    /// 本地配置文件(JqbLocalConfig.dll.config)的 appSettings: 每行以第一列为键, 其余各列以逗号相连为值
    /// </summary>
    public class JqbAppConfigHelper
    {
        public static void SetAppConfigValueForguanjiancic(string configFileName, List<string[]> rows)
        {
            var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = configFileName };
            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            KeyValueConfigurationCollection settings = configuration.AppSettings.Settings;
            foreach (string[] row in rows)
            {
                string value = string.Join(",", row, 1, row.Length - 1);
                if (settings[row[0]] == null)
                {
                    settings.Add(row[0], value);
                }
                else
                {
                    settings[row[0]].Value = value;
                }
            }
            configuration.Save(ConfigurationSaveMode.Modified);
        }
    }
}
