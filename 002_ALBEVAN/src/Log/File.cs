/*
 * Buffers values for one comma-separated log line and appends it to a file in the directory that
 * was current when the object was created. Add calls collect fields in order. WriteLog joins them
 * with commas, appends them as a single line and empties the buffer, while WriteLine appends a
 * ready-made line and leaves the buffer alone.
 */
using System.IO;
using System.Collections.Generic;

namespace Log
{
    public class File
    {
        List<string> LogItems = new List<string>();
        public File(string Name)
        {
            // Taken once here, so later changes to the current directory do not move the log.
            Path = Directory.GetCurrentDirectory();
            LogName = Name;
        }
        public void Delete()
        {
            if (System.IO.File.Exists(Path + "\\\\" + LogName))
            {
                System.IO.File.Delete(Path + "\\\\" + LogName);
            }
        }
        #region Property
        public string LogName
        {
            get;
            set;
        }
        public string Path
        {
            get;
            set;
        }
        #endregion
        #region Add
        public void Add(string LogItem)
        {
            LogItems.Add(LogItem);
        }
        public void Add(int LogItem)
        {
            LogItems.Add(LogItem.ToString());
        }
        public void Add(float LogItem)
        {
            LogItems.Add(LogItem.ToString());
        }
        #endregion
        #region Write
        public void WriteLog()
        {
            // Opens in append mode, creating the file if it does not exist.
            using (StreamWriter sw = new StreamWriter(Path + "\\\\" + LogName, true))
            {
                string temp = "";
                foreach (string LogItem in LogItems)
                {
                    temp = temp + LogItem + ",";
                }
                // Drops the trailing comma. With no items the string stays empty and a blank line
                // is written.
                if (temp.Length >= 1)
                    temp = temp.Substring(0, temp.Length - 1);
                sw.WriteLine(temp);
                // Cleared only after the line is written, so if writing throws, the items stay for
                // the next call.
                LogItems.Clear();
            }
        }
        public void WriteLine(string OneLog)
        {
            using (StreamWriter sw = new StreamWriter(Path + "\\\\" + LogName, true))
            {
                sw.WriteLine(OneLog);
            }
        }
        #endregion
    }

}
