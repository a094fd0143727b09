/*
 * Command-line entry point that creates working folders according to its first argument. "EDITOR"
 * runs two setup steps and makes the fixed editor system folder; "CreateUserFolder" looks up the
 * work path for the application ID in the second argument through MyRegistry and creates that
 * folder.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;         //MessageBox

using UtilLibrary;

namespace ValsaTec
{
  class Program
  {
    static void Main(string[] args)
    {
      // Both arguments are read before the mode check, so every mode needs at least two, even
      // "EDITOR", which ignores the second.
      string Para1 = args[0];
      string Para2 = args[1];

      if (Para1 == "EDITOR")
      {
        UpdateDefaultEnv();

        UpdateRegistry();

        CreateLocalFolder("C:\\EGEDIT\\SYSTEM");
      }
      else
        if (Para1 == "CreateUserFolder")
        {
          CreateUserFolder(Para2);
        }

     }
    static void UpdateDefaultEnv()
    {

    }

    static void UpdateRegistry()
    {

    }
    static void CreateLocalFolder(string strFolder)
    {
      // An existing folder is left untouched, and a creation failure is shown in a message box
      // rather than thrown, so the caller carries on.
      if (Directory.Exists(strFolder)) { }
      else
      {
        try
        {
          Directory.CreateDirectory(strFolder);
        }
        catch (Exception e)
        {
          MessageBox.Show("Process failed: " + e.ToString());
        }
      }
    }

    static void CreateUserFolder(string AppID)
    {
      string strPPath = "";
      // Upper-casing lets "ipc" select the IPC case; an unknown ID matches no case, leaves
      // bProcess false, and creates nothing.
      AppID = AppID.ToUpper();

      bool bProcess=false;
      switch (AppID)
      {
        case "IR":
          bProcess = true;
          strPPath = MyRegistry.S_GetWorkPathRegistry(MyRegistry.WorkPath_IR, MyRegistry.WorkKey,false);          
          break;
        case "IPC":
          bProcess = true;
          strPPath = MyRegistry.S_GetWorkPathRegistry(MyRegistry.WorkPath_IPC, MyRegistry.WorkKey, false);          
          break;
        case "IGIS":
          bProcess = true;
          strPPath = MyRegistry.S_GetWorkPathRegistry(MyRegistry.WorkPath_IGIS, MyRegistry.WorkKey, false);          
          break;
        case "IEDITOR":
          // IEDITOR looks up its path but does not create it; only the fixed editor system folder
          // is made.
          bProcess = false;
          strPPath = MyRegistry.S_GetWorkPathRegistry(MyRegistry.WorkPath_IEDITOR, MyRegistry.WorkKey, false);
          CreateLocalFolder("C:\\EGEDIT\\SYSTEM");          
          break;
      }

      if (bProcess)
        CreateLocalFolder(strPPath);
    
    }

  }
}
