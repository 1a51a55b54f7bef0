/*
 * A small centered notice with one label and no control box, so it has no close button. It stays
 * open until code closes it, as Drop_database does through Invoke.
 */
using System.Windows.Forms;

namespace MsSqlToMySql
{
    public class Please_Wait : Form
    {
        private Label label1;

        public Please_Wait()
        {
            this.label1 = new Label();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 25);
            this.label1.Text = "Please wait while the destination database is prepared...";
            this.ClientSize = new System.Drawing.Size(360, 70);
            this.Controls.Add(this.label1);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Please wait";
        }
    }
}
