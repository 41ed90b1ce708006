// Stand-in for the one member of Microsoft.VisualBasic that the program uses, Interaction.InputBox, which Debian's
// Mono does not ship: a small centred modal dialog with the prompt, a text box holding the default, OK and Cancel.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public sealed class Interaction
    {
        // OK returns the text; Cancel or closing the dialog returns "". XPos and YPos are not used: the dialog is
        // centred on the screen, as the callers' -1, -1 ask.
        public static string InputBox(string Prompt, string Title = "", string DefaultResponse = "", int XPos = -1, int YPos = -1)
        {
            using (Form dialog = new Form())
            {
                TextBox text = new TextBox { Text = DefaultResponse, Location = new Point(12, 40), Width = 300 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, 74) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, 74) };
                dialog.Controls.AddRange(new Control[] { new Label { Text = Prompt, Location = new Point(12, 12), AutoSize = true }, text, ok, cancel });
                dialog.Text = Title;
                dialog.ClientSize = new Size(324, 110);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.MaximizeBox = false;
                dialog.MinimizeBox = false;
                dialog.ShowInTaskbar = false;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                return dialog.ShowDialog() == DialogResult.OK ? text.Text : "";
            }
        }
    }
}
