/*
 * Builds a fixed-size, right-to-left dialog with two labels and a button that returns OK, then
 * fills the labels from the assembly's product attribute and version number.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

namespace Persian_Subtitle_Encoding_Fixer
{
	/// <summary>
	/// About window opened from Form1's link: shows the program's name and version as the assembly
	/// gives them, and a button that closes it.
	/// </summary>
	public class AboutBoxDialog : Form
	{
		private Label lblProductName;
		private Label lblVersion;
		private Button btnOK;

		public AboutBoxDialog()
		{
			InitializeComponent();
			Assembly assembly = typeof(AboutBoxDialog).Assembly;
			// The product name is read from the assembly's AssemblyProductAttribute, and the
			// version gets a fixed Persian prefix.
			lblProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
			lblVersion.Text = "نسخه " + assembly.GetName().Version;
		}

		private void InitializeComponent()
		{
			this.lblProductName = new Label();
			this.lblVersion = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			// 
			// lblProductName
			// 
			this.lblProductName.Location = new Point(12, 15);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.Size = new Size(260, 17);
			this.lblProductName.TabIndex = 0;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new Point(12, 40);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new Size(260, 17);
			this.lblVersion.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(12, 70);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "بستن";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// AboutBoxDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 105);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblProductName);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBoxDialog";
			this.RightToLeft = RightToLeft.Yes;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "درباره برنامه";
			this.ResumeLayout(false);
		}
	}
}
