using System;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Threading;
using System.Diagnostics;

namespace UpdateUtil {
    static class Program {
        /// <summary>
        /// Hlavní vstupní bod programu
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            // Runs before the single-instance check, so every copy, including one that exits,
            // adjusts its own token.
            Privileges.SetPrivilege("SeDebugPrivilege", 2);
            Privileges.SetPrivilege("SeBackupPrivilege", 4);// backup
            Privileges.SetPrivilege("SeCreateGlobalPrivilege", 4);// create global object
            Privileges.SetPrivilege("SeCreatePagefilePrivilege", 4);// page file
            Privileges.SetPrivilege("SeImpersonatePrivilege", 4);// impersonate
            Privileges.SetPrivilege("SeIncreaseBasePriorityPrivilege", 4);// increase base priotity
            Privileges.SetPrivilege("SeIncreaseQuotaPrivilege", 4);// quota
            Privileges.SetPrivilege("SeLoadDriverPrivilege", 4);// load/unload
            Privileges.SetPrivilege("SeManageVolumePrivilege", 4); // manage volume
            Privileges.SetPrivilege("SeProfileSingleProcessPrivilege", 4);// profile single process
            Privileges.SetPrivilege("SeRemoteShutdownPrivilege", 4);// remote shuthdown
            Privileges.SetPrivilege("SeRestorePrivilege", 4);// restore
            Privileges.SetPrivilege("SeSecurityPrivilege", 4);// manage auditing and security log
            Privileges.SetPrivilege("SeShutdownPrivilege", 4);// shutdown
            Privileges.SetPrivilege("SeSystemEnvironmentPrivilege", 4);// edit firmware enviroment
            Privileges.SetPrivilege("SeSystemProfilePrivilege", 4);//profile sytem perfomance
            Privileges.SetPrivilege("SeSystemTimePrivilege", 4);//change system time
            Privileges.SetPrivilege("SeTakeOwnershipPrivilege", 4);//takeownership
            Privileges.SetPrivilege("SeUndockPrivilege", 4);//eject computer from dock
            Privileges.SetPrivilege("SeLockMemoryPrivilege", 4);
            Privileges.SetPrivilege("SeAuditPrivilege", 4);
            Privileges.SetPrivilege("SeCreateSymbolicLinkPrivilege", 4);
            Privileges.SetPrivilege("SeTimeZonePrivilege", 4);

            bool newInstance;
            // The Global prefix makes the name visible across all sessions; newInstance is false
            // when another copy already holds it.
            Mutex mutex = new Mutex(false, "Global\\CyradexUpdateUtil", out newInstance);

            if (newInstance) {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                
                // nastaveni rezimu spousteni - zobrazit/mitrit okno
                bool showForm = false;
                // Only the first argument is checked, case-sensitively; any other input leaves
                // showForm false.
                if (args.Length > 0 && args[0] == "/show") {
                    showForm = true;
                }

                try {
                    Application.Run(new Form1(showForm));
                } catch (Exception e) {
                    // An exception escaping the message loop is logged, then Main returns.
                    Log.Singleton.Add("Main: " + e.ToString());                    
                }
            }
            else {
                // vyhledani procesu se shodnym nazvem
                Process currentProcess = Process.GetCurrentProcess();
                Process[] runningProcesses = Process.GetProcessesByName(currentProcess.ProcessName);
                foreach (Process process in runningProcesses) {
                    // Skips this process; the break means at most one other match is handled.
                    if (process.Id != currentProcess.Id) {
                        // kontrola - je jiz spusten jiny aktualne startovany proces?
                        bool another;
                        // Only the first waiting copy creates this name; if another already did,
                        // this copy exits without waiting.
                        new Mutex(false, "Global\\CyradexUpdateUtil_NewInstance", out another);

                        if (!another) {
                            break;
                        }

                        // cekani na ukonceni aktualne zastavovaneho procesu
                        Thread.Sleep(1000);
                        break;
                    }
                }
            }
            // Keeps the mutex reachable until Main returns, so it is not collected during
            // Application.Run and does not free the name for a second copy.
            GC.KeepAlive(mutex);
        }
    }
}
