/*
 * Loads the ini settings and language strings, then runs MainForm only if this process acquires
 * the named mutex. Otherwise it shows a localized message.
 */
using System;
using System.Windows.Forms;

namespace VallaLix
{
  static class Program
  {
    /// <summary>
    /// 해당 애플리케이션의 주 진입점입니다.
    /// </summary>
    [STAThread]
    static void Main()
    {
      bool firstInstance = false;
      System.Threading.Mutex m = null;

      // Settings and language load before the instance check, so the second-instance message can
      // use a localized string.
      VallaLixHelper.ReadConfigFile(Application.StartupPath + "\\ini\\IPFinderSetup.ini", "IPFinderSetup");

      //언어 설정 로드
      VallaLixHelper.GlobalizeApp();
      try
      {
        m = new System.Threading.Mutex(true, "VallaLix");
        // WaitOne returns true when this process holds the mutex. An abandoned mutex also counts
        // as a first instance.
        firstInstance = m.WaitOne(1, false);
      }
      catch (System.Threading.AbandonedMutexException)
      {
        firstInstance = true;
      }

      if (firstInstance)
      {
        try
        {
          Application.EnableVisualStyles();
          Application.SetCompatibleTextRenderingDefault(false);
          Application.Run(new MainForm());
        }
        finally
        {
          VallaLixHelper.RevertTheOriginalIPConfig();  // 항상 세팅했었던 유저아이피 원복시킴
          m.ReleaseMutex();
        }
      }
      else
      {
        MessageBox.Show(VallaLixHelper.GetGlobalizeString("0053"));        
      }
    }
  }
}
