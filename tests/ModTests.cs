/*
 * Checks process closing, single-instance detection, name lookup and the message dialog by running
 * copies of /bin/sleep under chosen names, which Dispose kills if still running. A WinForms Timer
 * closes or clicks the open dialog while the modal call runs, so the test can go on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PwsUpServ {
	public class ModTests : IDisposable {
		private readonly List<Process> Started = new List<Process>();

		// A copy of sleep saved under Name runs as a process of that name.
		private Process StartProgram(string Name) {
			string path = Path.Combine(Path.GetTempPath(), Name);
			File.Copy("/bin/sleep", path, true);
			Process process = Process.Start(path, "60");
			Started.Add(process);
			// Gives the new process time to show up in process lists before the caller looks for
			// it.
			System.Threading.Thread.Sleep(300);
			return process;
		}

		public void Dispose() {
			Started.ForEach(process => { if (!process.HasExited) process.Kill(); });
		}

		[Fact]
		public void MainClosesEachNamedProgram() {
			Process a = StartProgram("pwsTestA"), b = StartProgram("pwsTestB");
			// Given twice, pwsTestA is gone at its second close, which a message box reports.
			Timer timer = new Timer { Interval = 200, Enabled = true };
			// Closes the first open form at each tick so modal UI raised inside Main cannot block
			// the test.
			timer.Tick += (sender, e) => Application.OpenForms[0].Close();
			Mod_PWS更新管理員.Main(new[] { "pwsTestA", "pwsTestB", "pwsTestA", "pwsTestNone" });
			timer.Dispose();
			Assert.True(a.HasExited && b.HasExited);
		}

		[Fact]
		public void MsgBoxAShowsMessageWithDefaultTitle() {
			string text = null;
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (sender, e) => {
				frm公用對話方塊 frm = My.MyProject.Forms.frm公用對話方塊;
				// Acts only once the dialog is shown, stopping the timer first so the click is not
				// repeated.
				if (frm.Visible) {
					timer.Stop();
					text = frm.TextMessage.Text + "|" + frm.Text;
					((Button)frm.AcceptButton).PerformClick();
				}
			};
			timer.Start();
			Mod_PWS更新管理員.MsgBoxA("測試");
			Assert.Equal("測試|訊息", text);
		}

		[Fact]
		public void PrevInstanceSeesAnotherCopy() {
			Assert.False(Mod_PWS更新管理員.PrevInstance());
			// A copy saved under this test process's own name gives a second process of that name.
			StartProgram(Process.GetCurrentProcess().ProcessName);
			Assert.True(Mod_PWS更新管理員.PrevInstance());
		}

		[Fact]
		public void ShowProcessMatchesCase() {
			Process process = StartProgram("pwsTestCase");
			Assert.Equal(process.Id, Mod關閉執行中程式.ShowProcess("pwsTestCase"));
			// The same name in other case yields 0, so the match is case-sensitive.
			Assert.Equal(0, Mod關閉執行中程式.ShowProcess("PWSTESTCASE"));
		}
	}
}
