/*
 * Appends time-stamped lines to WebLog.txt in the program's folder.
 */
using System;
using System.IO;

namespace IntelligentPlanning.WebLog
{
    public static class WebLogAgent
    {
        public static void Error(string pText)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebLog.txt");
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + pText + Environment.NewLine);
        }
    }
}
