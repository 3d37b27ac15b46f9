/*
 * Appends timestamped lines to one shared log file. OpenLogger must run before LogLine or
 * CloseLogger, which both use the static writer it creates.
 */
using System;
using System.IO;

namespace ValtaLia
{
  public static class GeoLog
  {
    private static StreamWriter swLog;

    public static void OpenLogger(string logFilePath)
    {
      swLog = new StreamWriter(logFilePath, true);
      swLog.AutoFlush = true;
    }

    public static void LogLine(string sLogLine)
    {
      // The prefix is the short day, month and date followed by the long time, then a tab, colon
      // and tab before the text.
      swLog.WriteLine(DateTime.Now.ToString("ddd MMM dd ") + DateTime.Now.ToLongTimeString() + "\t:\t" + sLogLine);
      swLog.Flush();
    }

    public static void CloseLogger()
    {
      swLog.Flush();
      swLog.Close();
    }
  }
}
