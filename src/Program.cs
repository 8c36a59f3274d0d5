/*
 * Checks the command-line arguments for a Crystal Report print job and, if they pass, runs
 * Print_Form with the config path, job and file path. Arguments are read as key=value pairs,
 * except when there is exactly one argument, which is taken as the job. Any exception while
 * binding, checking or running the form triggers one self-restart, and a second failure shows the
 * exception message.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CR_Print.Constants;

namespace CR_Print
{
    static class Program
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool AllocConsole();
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool FreeConsole();

        [DllImport("kernel32", SetLastError = true)]
        static extern bool AttachConsole(int dwProcessId);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);
        /// <summary>
        /// รับ Path Config, Crystal Report Job, File Path
        /// </summary>
        /// <param name="args">string</param>
        [STAThread]        
        static void Main(string[] args)
        {
            // Each stays empty unless a matching argument sets it; with a single argument only the
            // job is set, and the other two reach Print_Form empty.
            string _crJob = "";
            string _configPath = "";
            string _filePath = "";
            // Set before a restart and inherited by the restarted process, so only the first error restarts.
            int _isRestart = Environment.GetEnvironmentVariable("CR_PRINT_RESTART") == "1" ? 1 : 0;

            try
            {
                // Binding runs before any argument is checked, so it happens even when the program
                // then stops with a parameter error.
                ClsBindingCrRuntime crRuntime = new ClsBindingCrRuntime();
                crRuntime.Binding();

                // เช็คจำนวน parameter
                if (args.Length == 0)
                {
                    ErrorMessage("ไม่พบพารามิเตอร์");
                    return; // ออกจากโปรแกรม
                }

                // สำหรับ ReOpen
                if (args.Length == 1)
                {
                    // The whole string is taken as the job, not as a key=value pair: 12 is used as
                    // is, while /CRJ=12 would fail the numeric check below.
                    _crJob = args[0];
                    // ไม่เช็คพารามิเตอร์
                    // ไม่เช็ค Connection string
                }
                else // ปกติ
                {
                    // เช็ค Parameter
                    foreach (string param in args)
                    {
                        Console.WriteLine("param => " + param);
                        // Split must give exactly two non-empty parts, so a bare key or a value
                        // containing another '=' (a=b=c gives three parts) is skipped silently.
                        string[] keyValue = param.Split('=');
                        if (keyValue != null && keyValue.Length == 2 && !string.IsNullOrEmpty(keyValue[0]) && !string.IsNullOrEmpty(keyValue[1]))
                        {
                            Console.WriteLine("Params Key : " + keyValue[0] + " , Value : " + keyValue[1]);

                            // Upper-casing lets /crj=7 match the job key; unknown keys are
                            // ignored, and a repeated key keeps its last value.
                            switch (keyValue[0].ToUpper())
                            {
                                case ParamConstants.DatabaseConfig: _configPath = keyValue[1]; break;                                
                                case ParamConstants.CrystalReportJob: _crJob = keyValue[1]; break;
                                case ParamConstants.FilePath: _filePath = keyValue[1]; break;
                            }
                        }
                    }

                    // ตรวจสอบ config param
                    if (!string.IsNullOrEmpty(_configPath))
                    {
                        // ตรวจสอบชื่อไฟล์ใน Path
                        string pathname = System.IO.Path.GetFullPath(_configPath);
                        // GetFullPath resolves a relative path against the current directory; only
                        // the file's existence is checked, not its content.
                        if (!System.IO.File.Exists(pathname))
                        {
                            ErrorMessage("ไม่พบไฟล์ .conf ใน Path ที่กำหนด");
                            return;
                        }
                    }
                    else
                    {
                        ErrorMessage("พารามิเตอร์ไม่ถูกต้อง \n - รูปแบบ Path Config ไม่ถูกต้อง");
                        return;
                    }                   
                }

                // ตรวจสอบ cr param
                if (!string.IsNullOrEmpty(_crJob))
                {
                    // The job must parse as an Int32, so 007 passes, but 12a or a number beyond
                    // the int range stops the program.
                    if (!int.TryParse(_crJob, out _))
                    {
                        ErrorMessage("พารามิเตอร์ไม่ถูกต้อง \n - รูปแบบ Crystal Report Job ไม่ถูกต้อง กรุณากรอกเป็นตัวเลขเท่านั้น");
                        return;
                    }
                }
                else
                {
                    ErrorMessage("พารามิเตอร์ไม่ถูกต้อง \n - ไม่พบรหัส Crystal Report Job");
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Print_Form(_configPath, _crJob, _filePath));
            }
            catch (Exception ex)
            {
                // A failure in the restarted instance reaches the else branch, which shows the
                // exception message instead of restarting again.
                if (_isRestart == 0) // ทำเฉพาะ error แรก
                {
                    _isRestart = 1;
                    Environment.SetEnvironmentVariable("CR_PRINT_RESTART", _isRestart.ToString());
                    Application.Restart(); // สั่งให้ Restart ตัวเอง                    
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Shows a modal error box with an OK button; each caller returns right after it, so Main
        /// ends without opening the form.
        /// </summary>
        private static void ErrorMessage(string message)
        {
            MessageBox.Show(message, "พบข้อผิดพลาด CR Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
    }
}
