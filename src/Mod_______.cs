/*
 * Finds a running process by exact name and kills it by ID; a returned 0 means no match, and
 * CloseProcess skips it.
 */
using System;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace PwsUpServ {
	[StandardModule]
	internal sealed class Mod關閉執行中程式 {
		public static int ShowProcess(string ExeName) {
			int processID;
			Process[] processArray = Process.GetProcesses();
			int firstIndex = 0;
			checked {
				int lastIndex = (int)processArray.Length - 1;
				int index = firstIndex;
				while (true) {
					if (index > lastIndex) {
						processID = 0;
						break;
					} else {
						Process process = processArray[index];
						// This comparison is case-sensitive, and only the first match in
						// GetProcesses order is returned, so other processes with that name keep
						// running.
						if (Operators.CompareString(process.ProcessName, ExeName, false) != 0) {
							index++;
						} else {
							processID = process.Id;
							break;
						}
					}
				}
				return processID;
			}
		}

		public static void CloseProcess(int ProcessID) {
			checked {
				if (ProcessID != 0) {
					try {
						using (Process processById = Process.GetProcessById(ProcessID)) {
							processById.Kill();
							processById.WaitForExit();
						}
					}
					catch (Exception exception){
						// A failure to find or kill the process is only reported in a message box,
						// so the caller's loop goes on.
						ProjectData.SetProjectError(exception);
						System.Windows.Forms.MessageBox.Show(exception.Message);
						ProjectData.ClearProjectError();
					}
				}
			}
		}
	}
}
