/*
 * A modal dialog that asks how to convert a character column of 256 or more characters, and passes
 * the answer back through static fields of connection_check rather than a return value. The first
 * radio button starts checked, so a choice is always selected. OK, or Enter through AcceptButton,
 * maps that choice to 1, 2 or 3, stores 4 in message_value when "Don't ask again" is ticked, and
 * closes the form.
 */
using System;
using System.Windows.Forms;

namespace MsSqlToMySql
{
    public class Constraint_limit : Form
    {
        private Label label1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private CheckBox checkBox1;
        private Button btnok;

        public Constraint_limit()
        {
            this.label1 = new Label();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.checkBox1 = new CheckBox();
            this.btnok = new Button();

            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(376, 32);
            this.label1.Text = "A character column is 256 or longer, past the MySQL limit of 255. Choose how to convert it:";

            this.radioButton1.AutoSize = true;
            // Starts checked so that btnok_Click always finds a selection; the three buttons share
            // one container, so checking one clears the others.
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(15, 52);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Text = "Increase Column With Size";

            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(15, 76);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Text = "Fix Column (255)";

            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(15, 100);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Text = "Truncate The Data (text column)";

            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(15, 134);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "Don't ask again";

            this.btnok.Location = new System.Drawing.Point(298, 130);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(90, 27);
            this.btnok.Text = "OK";
            this.btnok.Click += new EventHandler(this.btnok_Click);

            this.ClientSize = new System.Drawing.Size(400, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnok);
            // Enter runs btnok_Click just as a click on OK does.
            this.AcceptButton = this.btnok;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Constraint limit";
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            // The first button gives 1 and the second gives 2. Clicking a radio button cannot
            // leave all three unchecked, so the else branch means the third button and gives 3.
            if (radioButton1.Checked)
            {
                connection_check.constraint_value = 1;
            }
            else if (radioButton2.Checked)
            {
                connection_check.constraint_value = 2;
            }
            else
            {
                connection_check.constraint_value = 3;
            }
            // message_value is written only when the box is ticked; an unticked box leaves its
            // earlier value in place.
            if (checkBox1.Checked)
            {
                connection_check.message_value = 4;
            }
            // No DialogResult is set, so ShowDialog returns Cancel; callers read the choice from
            // connection_check.
            this.Close();
        }
    }
}
