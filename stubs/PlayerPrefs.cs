// Stand-in for PreviewLabs.PlayerPrefs, a third-party file-backed PlayerPrefs: values are kept in memory,
// loaded from FilePath on first use and written there on Flush.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PreviewLabs
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// The file sits in the system temp folder here, whereas PreviewLabs' class keeps it under
        /// Application.persistentDataPath.
        /// </summary>
        private static string filePath = Path.Combine(Path.GetTempPath(), "PlayerPrefs.txt");
        private static Dictionary<string, string> values;

        // Setting it forgets what was loaded.
        public static string FilePath
        {
            get
            {
                return filePath;
            }
            set
            {
                filePath = value;
                values = null;
            }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(filePath))
                    {
                        foreach (string line in File.ReadAllLines(filePath))
                        {
                            string[] pair = line.Split('\t');
                            values[pair[0]] = pair[1];
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out string value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return Values.TryGetValue(key, out string value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static bool GetBool(string key)
        {
            return GetBool(key, false);
        }

        public static bool GetBool(string key, bool defaultValue)
        {
            return Values.TryGetValue(key, out string value) ? bool.Parse(value) : defaultValue;
        }

        public static void SetBool(string key, bool value)
        {
            Values[key] = value.ToString();
        }

        public static void Flush()
        {
            File.WriteAllLines(filePath, Values.Select(pair => pair.Key + "\t" + pair.Value));
        }
    }
}
