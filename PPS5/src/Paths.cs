using System;
using System.IO;

namespace PPS5
{
  public static class Paths
  {
    /// <summary>
    /// PPS5.ini in the program's own folder under the common application data folder. The folder
    /// and an empty file are created when missing, so that IniConfigSource can load it.
    /// </summary>
    public static string GetCommonApplicationDataIniFileName()
    {
      string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "PPS5");
      string fileName = Path.Combine(folder, "PPS5.ini");
      Directory.CreateDirectory(folder);
      if (!File.Exists(fileName))
      {
        File.WriteAllText(fileName, "");
      }
      return fileName;
    }
  }
}
