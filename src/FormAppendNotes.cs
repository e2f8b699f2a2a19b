/*
 * A dialog that shows the existing notes read-only and lets the user add new text, keeping old and
 * new together within 2000 characters. Key presses are blocked and pasted text is cut at that
 * limit, and the label shows how many characters are left. On save, the trimmed text gets a
 * timestamp header, is added after the shown notes in FormDL5c.JointReport.strNotes and written
 * out, and bNotesAppended records that a write happened.
 */
using System;
using System.Windows.Forms;

namespace DL5c
{
	public class FormAppendNotes : Form
	{
		/// <summary>
		/// Reset to false on Load and set true only after a write, so the caller can read it after
		/// the dialog closes.
		/// </summary>
		public bool bNotesAppended;
		
		private int MaxNumOfChars = 2000;

		public FormAppendNotes()
		{
			InitializeComponent();
		}
		
		private void FormAppendNotes_Load(object sender, EventArgs e)
		{
			SetupFormSettingText();
			bNotesAppended = false;
		}
		
		private void SetupFormSettingText()
		{
			Text = FormDL5c.GetDisplayText(108);
			UpdateNumCharMessage();
			buttonSave.Text = FormDL5c.GetDisplayText(3);
			buttonCancel.Text = FormDL5c.GetDisplayText(4);
		}
		
		private void UpdateNumCharMessage()
		{
			// Example: 1500 existing and 200 new characters leave 300.
			labelInstructions.Text = (FormDL5c.GetDisplayText(109) + "\r\n(" + FormDL5c.GetDisplayText(110) + " " + ((MaxNumOfChars - textBoxNotes.TextLength) - textBoxNotesToAppend.TextLength).ToString() + " " + FormDL5c.GetDisplayText(111) + ")");
		}
		
		private void buttonSave_Click(object sender, EventArgs e)
		{
			string text = textBoxNotesToAppend.Text.Trim();
			if (text.Length > 0)
			{
				string separator = "";
				if (textBoxNotes.Text.Length > 0)
				{
					separator = "\r\n";
				}
				// A CRLF comes first only when notes already exist, so the header starts a new
				// line.
				text = separator + "[**" + DateTime.Now.ToString("yyyy\\/MM\\/dd  HH\\:mm\\:ss") + "**]\r\n" + text;
				FormDL5c.JointReport.strNotes = textBoxNotes.Text + text;
				FormDL5c.JointReport.WriteToFile();
				bNotesAppended = true;
			}
			// Blank or whitespace-only input closes without writing.
			Close();
		}
		
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Blank input closes at once; otherwise only Yes discards it, and the third button is
			// the default.
			if (textBoxNotesToAppend.Text.Trim().Length <= 0 || MessageBox.Show(FormDL5c.GetDisplayText(112), FormDL5c.GetDisplayText(113), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button3) == DialogResult.Yes)
			{
				Close();
			}
		}
		
		private void textBoxNotesToAppend_TextChanged(object sender, EventArgs e)
		{
			// Pasted text is cut back to the limit that typed keys keep to.
			int room = Math.Max(0, MaxNumOfChars - textBoxNotes.TextLength);
			// If the existing notes already reach 2000, room is 0 and the new text is cleared.
			if (textBoxNotesToAppend.TextLength > room)
				textBoxNotesToAppend.Text = textBoxNotesToAppend.Text.Substring(0, room);
			UpdateNumCharMessage();
		}
		
		private void textBoxNotesToAppend_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Backspace still passes at the limit so text can be deleted.
			if (MaxNumOfChars - textBoxNotes.TextLength - textBoxNotesToAppend.TextLength <= 0 && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}
		
		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAppendNotes));
			textBoxNotes = new System.Windows.Forms.TextBox();
			labelInstructions = new System.Windows.Forms.Label();
			textBoxNotesToAppend = new System.Windows.Forms.TextBox();
			buttonSave = new System.Windows.Forms.Button();
			buttonCancel = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// textBoxNotes
			// 
			textBoxNotes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			textBoxNotes.Location = new System.Drawing.Point(4, 3);
			textBoxNotes.Multiline = true;
			textBoxNotes.Name = "textBoxNotes";
			textBoxNotes.ReadOnly = true;
			textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			textBoxNotes.Size = new System.Drawing.Size(401, 136);
			textBoxNotes.TabIndex = 0;
			textBoxNotes.TabStop = false;
			// 
			// labelInstructions
			// 
			labelInstructions.AutoEllipsis = true;
			labelInstructions.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelInstructions.Location = new System.Drawing.Point(2, 142);
			labelInstructions.Name = "labelInstructions";
			labelInstructions.Size = new System.Drawing.Size(403, 48);
			labelInstructions.TabIndex = 1;
			labelInstructions.Text = "Once appended, notes connect be changed or deleted.\r\n\r\n(You can add 1000 characters" +")";
			labelInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxNotesToAppend
			// 
			textBoxNotesToAppend.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			textBoxNotesToAppend.Location = new System.Drawing.Point(4, 202);
			textBoxNotesToAppend.Multiline = true;
			textBoxNotesToAppend.Name = "textBoxNotesToAppend";
			textBoxNotesToAppend.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			textBoxNotesToAppend.Size = new System.Drawing.Size(401, 136);
			textBoxNotesToAppend.TabIndex = 2;
			textBoxNotesToAppend.TextChanged += new System.EventHandler(textBoxNotesToAppend_TextChanged);
			textBoxNotesToAppend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxNotesToAppend_KeyPress);
			// 
			// buttonSave
			// 
			buttonSave.Location = new System.Drawing.Point(18, 352);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(90, 23);
			buttonSave.TabIndex = 3;
			buttonSave.Text = "Save";
			buttonSave.UseVisualStyleBackColor = true;
			buttonSave.Click += new System.EventHandler(buttonSave_Click);
			// 
			// buttonCancel
			// 
			buttonCancel.Location = new System.Drawing.Point(300, 352);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(90, 23);
			buttonCancel.TabIndex = 4;
			buttonCancel.Text = "Cancel";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			// 
			// FormAppendNotes
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(407, 392);
			Controls.Add(buttonCancel);
			Controls.Add(buttonSave);
			Controls.Add(textBoxNotesToAppend);
			Controls.Add(labelInstructions);
			Controls.Add(textBoxNotes);
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			MaximizeBox = false;
			Name = "FormAppendNotes";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Append Notes";
			Load += new System.EventHandler(FormAppendNotes_Load);
			ResumeLayout(false);
			PerformLayout();
		}
		
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.TextBox textBoxNotes;
		private System.Windows.Forms.Label labelInstructions;
		public System.Windows.Forms.TextBox textBoxNotesToAppend;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;

		#endregion
	}
}
