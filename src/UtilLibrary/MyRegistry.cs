using System;
using Microsoft.Win32;

namespace UtilLibrary
{
  // Reads the program's settings from the registry: each module's work folder is a
  // string value under WorkKey.
  public static class MyRegistry
  {
    public const string WorkKey = "Software\\ValsaTec";

    public const string WorkPath_IR = "WorkPath_IR";
    public const string WorkPath_IPC = "WorkPath_IPC";
    public const string WorkPath_IGIS = "WorkPath_IGIS";
    public const string WorkPath_IEDITOR = "WorkPath_IEDITOR";

    // Returns the value strName of the key strKey, under HKEY_LOCAL_MACHINE when bLocalMachine
    // is true and HKEY_CURRENT_USER otherwise; "" when the key or the value is missing.
    public static string S_GetWorkPathRegistry(string strName, string strKey, bool bLocalMachine)
    {
      RegistryKey rootKey = bLocalMachine ? Registry.LocalMachine : Registry.CurrentUser;
      using (RegistryKey key = rootKey.OpenSubKey(strKey))
      {
        if (key == null)
          return "";
        return Convert.ToString(key.GetValue(strName, ""));
      }
    }
  }
}
