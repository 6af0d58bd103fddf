/*
 * Builds a message dialog whose read-only multiline text box fills the form above a bottom button
 * that closes it with OK.
 */
using System.Windows.Forms;

namespace PwsUpServ {
	internal class frm公用對話方塊 : Form {
		internal TextBox TextMessage = new TextBox();

		public frm公用對話方塊() {
			Button cmd確定 = new Button();
			cmd確定.Text = "確定";
			cmd確定.DialogResult = DialogResult.OK;
			cmd確定.Dock = DockStyle.Bottom;
			TextMessage.Multiline = true;
			TextMessage.ReadOnly = true;
			TextMessage.Dock = DockStyle.Fill;
			Controls.Add(TextMessage);
			Controls.Add(cmd確定);
			AcceptButton = cmd確定;
		}
	}
}
