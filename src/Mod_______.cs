using System;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace PwsUpServ {
	[StandardModule]
	internal sealed class Mod關閉執行中程式 {
		/// <summary>
		/// Returns the ID of the first process whose name matches exactly, case-sensitive, or 0
		/// when none matches.
		/// </summary>
		public static int ShowProcess(string ExeName) {
			int int1;
			Process[] processArray = Process.GetProcesses();
			int num = 0;
			checked {
				int num1 = (int)processArray.Length - 1;
				int num2 = num;
				while (true) {
					int num3 = num2;
					int num4 = num1;
					if (num3 > num4) {
						int1 = 0;
						break;
					} else {
						Process process = processArray[num2];
						if (Operators.CompareString(process.ProcessName, ExeName, false) != 0) {
							num2++;
						} else {
							int1 = process.Id;
							break;
						}
					}
				}
				return int1;
			}
		}

		public static void CloseProcess(int ProcessID) {
			checked {
				// Zero is the not-found result of ShowProcess, so nothing is closed.
				if (ProcessID != 0) {
					try {
						using (Process processById = Process.GetProcessById(ProcessID)) {
							processById.Kill();
							// Kill only requests termination; waiting ensures the process has exited
							// before returning.
							processById.WaitForExit();
						}
					}
					catch (Exception exception){
						ProjectData.SetProjectError(exception);
						Exception exception1 = exception;
						System.Windows.Forms.MessageBox.Show(exception1.Message);
						ProjectData.ClearProjectError();
					}
				}
			}
		}
	}
}
