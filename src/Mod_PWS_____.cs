/*
 * Shows a dialog and stops if another copy of this program is already running; otherwise treats
 * each command-line argument as a process name, resolves it to an ID and kills that process.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace PwsUpServ {
	[StandardModule]
	internal sealed class Mod_PWS更新管理員 {
		[STAThread]
		public static void Main(string[] args) {
			if (PrevInstance()) {
				MsgBoxA("程式已在執行中！");
				return;
			}
			// All the finding comes before any closing: under Mono a killed process's name can't be read.
			foreach (int ProcessID in Array.ConvertAll(args, Mod關閉執行中程式.ShowProcess)) {
				Mod關閉執行中程式.CloseProcess(ProcessID);
			}
		}

		public static void MsgBoxA(string Message, string Title = "訊息") {
			frm公用對話方塊 frm公用對話方塊1 = PwsUpServ.My.MyProject.Forms.frm公用對話方塊;
			frm公用對話方塊1.TextMessage.Text = Message;
			frm公用對話方塊1.Text = Title;
			frm公用對話方塊1.ShowDialog();
			frm公用對話方塊1 = null;
		}

		public static bool PrevInstance() {
			bool flag;
			// UBound is the array length minus one, so a lone current process gives 0 and returns
			// false, while two running copies give 1 and return true.
			if (checked(Information.UBound(System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName), 1)) <= 0) {
				flag = false;
				return flag;
			}
			flag = true;
			return flag;
		}
	}
}
