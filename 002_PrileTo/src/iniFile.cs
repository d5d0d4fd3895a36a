/*
 * Loads a file of "key:value" lines into a dictionary that can be read, changed and written back.
 * A missing file is created empty first. Comment lines, blank lines and lines with no colon are
 * kept under generated keys that start with ";", so save writes them out again unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;

namespace PrileTo
{
    class iniFile
    {
        public Dictionary<string, string> configData;
        string fullFileName;

        public iniFile(string _fileName)
        {
            configData = new Dictionary<string, string>();
            fullFileName = _fileName;
            bool fileExists = File.Exists(_fileName);
            if (!fileExists)
            {
                StreamWriter sw = new StreamWriter(File.Create(_fileName), Encoding.UTF8);
                sw.Close();
            }
            StreamReader sr = new StreamReader(_fileName, Encoding.UTF8);
            string line = String.Empty;
            int i = 0;
            while ((line = sr.ReadLine()) != null)
            {
                if (line.StartsWith(";") || String.IsNullOrEmpty(line))
                {
                    // The counter makes each kept line's key unique (";0", ";1", ...), so Add does
                    // not throw on repeated comments.
                    configData.Add(";" + (i++).ToString(), line);
                    continue;
                }

                string[] elements = line.Split(':');
                if (elements.Length >= 2)
                    configData.Add(elements[0], elements[1]);
                else
                    configData.Add(";" + (i++).ToString(), line);
            }
            sr.Close();
        }

        public string get(string key)
        {
            // Returns null both for an empty file and for a missing key.
            if (this.configData.Count <= 0)
                return null;

            if (configData.ContainsKey(key))
                return configData[key].ToString();

            return null;
        }

        public void set(string key, string value)
        {
            if (configData.ContainsKey(key))
                configData[key] = value;
            else configData.Add(key, value);
        }

        public void save()
        {
            StreamWriter sw = new StreamWriter(this.fullFileName, false, Encoding.UTF8);
            IDictionaryEnumerator dicEnum = configData.GetEnumerator();
            while (dicEnum.MoveNext())
            {
                // Keys starting with ";" are written as the bare stored line. Any key set by a
                // caller that starts with ";" is treated the same way and loses its key.
                if (dicEnum.Key.ToString().StartsWith(";"))
                    sw.WriteLine(dicEnum.Value);
                else
                    sw.WriteLine(dicEnum.Key + ":" + dicEnum.Value);
            }
            sw.Close();
        }
    }
}
