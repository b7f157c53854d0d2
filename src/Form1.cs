/*
 * Lets the user pick a decoding for a subtitle file's raw bytes by eye and then save the text as
 * UTF-8. ReadSubtitle loads the bytes, and MakeFormLonger resets the encoding index and enlarges
 * the window. Preview then decodes the bytes with the current candidate and records it in
 * _selectedEncoding. Each "No" moves to the next candidate through NextEncoding until the list is
 * exhausted. "Yes" converts the unchanged bytes from _selectedEncoding to UTF-8 and writes them
 * over the source or to a chosen path. ReadSubtitle is reached from browsing, from dropping a
 * file, or with a command-line path before the form runs.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace Persian_Subtitle_Encoding_Fixer
{
	public class Form1 : Form
	{
		/// <summary>
		/// Path of the loaded file; Save overwrites it and SaveAs takes its extension for the
		/// dialog filter.
		/// </summary>
		string _filePath;
		/// <summary>
		/// Original bytes, never modified; every preview and save decodes from them, so trying one
		/// candidate never alters what the next one sees.
		/// </summary>
		byte[] _fileContent;
		string[] _encodings;
		/// <summary>
		/// Stays within 0 to _encodings.Length - 1 because NextEncoding only increments below the
		/// last index.
		/// </summary>
		int _encodingIndex;
		string[] _messages;
		string _failureMessage;
		/// <summary>
		/// Set by every Preview call, so it always names the encoding the user last saw; Save and
		/// SaveAs convert from it.
		/// </summary>
		Encoding _selectedEncoding;

		#region UI Controls

		private Panel panel1;
		private GroupBox groupBox1;
		private PictureBox pictureBox1;
		private Button btnBrowse;
		private Label lblStep1;
		private GroupBox groupBox3;
		private RichTextBox previewRichTextBox;
		private PictureBox pictureBox2;
		private GroupBox groupBox2;
		private Button btnNo;
		private Button btnYes;
		private Label lblQuestion;
		private PictureBox pictureBox3;
		private PictureBox picTopIcon;
		private Label lblTopInfo1;
		private Panel pnlDragAndDrop;
		private Label lblStep1Drag;
		private LinkLabel lblAbout;
		#endregion

		/// <summary>
		/// Collapsed height shows only the header and the file picker; the full height reveals the
		/// preview and the yes/no question.
		/// </summary>
		int _maxFormHeight = 560;
		int _minFormHeight = 218;

		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			InitializeComponent();
			picTopIcon.BackColor = Color.Transparent;
			pnlDragAndDrop.BackColor = Color.FromArgb(0x72, 0xB1, 0xF5);
			this.Height = _minFormHeight;
			// Order sets the sequence of previews; with 11 names the user can press No ten times
			// to advance, and the eleventh press finds no candidate left.
			_encodings = new string[11]{ 
                   "windows-1256",
                    "utf-8",
                    "x-mac-arabic",
                    "utf-7",
                    "utf-32",
                    "unicodeFFFE",
                    "iso-8859-6",
                    "utf-32BE",
                    "us-ascii",
                    "DOS-720",
                    "DOS-862"
                };

			_messages = new string[] {
                  "الان می‌شه درست دید؟",
                    "الان چی؟",
                    "درست شد؟",
                    "باید درست شده باشه دیگه؟",
                    "درسته نه؟",
                    "به نظر باید درسته شده باشه، آره؟"
                };
			_failureMessage = "امیدی به رفع مشکل این زیرنویس نیست، من شرمندم!";
			_encodingIndex = 0;
		}


		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = "لطفاً فایل زیرنویس خود را انتخاب کنید.";
			dlg.Filter = "SRT زیرنویس‌های|*.srt|SSA زیرنویس‌های|*.ssa|ASS زیرنویس‌های|*.ass|(هر نوع فایلی)|*.*";

			if (dlg.ShowDialog() == DialogResult.OK)
				ReadSubtitle(dlg.FileName);


		}

		/// <summary>
		/// _filePath is set before the read, and any read failure shows a warning and returns
		/// before the form is resized or previewed.
		/// </summary>
		internal void ReadSubtitle(string filename)
		{
			_filePath = filename;

			try
			{
				_fileContent = File.ReadAllBytes(_filePath);
			}
			catch (UnauthorizedAccessException)
			{
				MessageBox.Show("اجازه دسترسی به فایل رو ندارم!", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				return;
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show("فایل پیدا نشد،\r\nبهتر بگم وجود خارجی نداره!", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				return;
			}
			catch
			{
				MessageBox.Show("متاسفانه خطایی ناشناخته رخ داد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				return;
			}

			// Only the file name, without its directory, labels the preview group.
			FileInfo finfo = new FileInfo(_filePath);
			groupBox3.Text = finfo.Name;
			MakeFormLonger();
			Preview();
		}

		/// <summary>
		/// Decodes the whole file, then cuts at the first newline at or after character 1024. For
		/// example, a newline at index 1030 keeps characters 0 to 1029. Text shorter than 1024
		/// characters makes IndexOf throw, and the empty catch keeps the full string. When no
		/// newline follows, -1 also keeps the full string.
		/// </summary>
		void Preview()
		{
			_selectedEncoding = Encoding.GetEncoding(_encodings[_encodingIndex]);
			string value = _selectedEncoding.GetString(_fileContent);

			try
			{
				int index = value.IndexOf("\n", 1024);
				if (index > 0)
					value = value.Substring(0, index);
			}
			catch { }

			previewRichTextBox.Text = value;
		}

		/// <summary>
		/// Returns false without touching the index once the last candidate is showing.
		/// </summary>
		bool NextEncoding()
		{
			if (_encodingIndex < _encodings.Length - 1)
			{
				_encodingIndex++;
				Preview();
				return true;
			}
			else
			{
				return false;
			}
		}

		void MakeFormLonger()
		{
			// Each newly loaded file starts again from the first encoding. This runs before
			// Preview, so the first preview of each file uses index 0.
			_encodingIndex = 0;
			// Resizes and recenters only on the first load, so loading another file does not move
			// the window.
			if (this.Height != _maxFormHeight)
			{
				this.Height = _maxFormHeight;
				CenterToScreen();
			}

			// These controls start disabled in InitializeComponent and become usable only after a
			// file is read.
			pictureBox2.Enabled = true;
			pictureBox3.Enabled = true;
			btnYes.Enabled = true;
			btnNo.Enabled = true;
			previewRichTextBox.Enabled = true;
		}


		private void btnNo_Click(object sender, EventArgs e)
		{
			if (NextEncoding())
			{
				Random rnd = new Random();
				// Random's upper bound is exclusive, so any index from 0 to _messages.Length - 1
				// can be chosen.
				lblQuestion.Text = _messages[rnd.Next(0, _messages.Length)];
			}

			else
			{
				lblQuestion.Text = _failureMessage;
				// Both answer buttons stay disabled until the next file load re-enables them in
				// MakeFormLonger.
				btnYes.Enabled = false;
				btnNo.Enabled = false;
			}
		}

		void Save()
		{
			try
			{
				// Encoding.Convert decodes the bytes with the chosen encoding and re-encodes them
				// as UTF-8, replacing the source file.
				File.WriteAllBytes(_filePath, Encoding.Convert(_selectedEncoding, Encoding.UTF8, _fileContent));
				MessageBox.Show("با یونیکد UTF-8 ذخیره شد.", "انجام شد", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			catch (UnauthorizedAccessException)
			{
				MessageBox.Show("اجازه دسترسی به فایل رو ندارم!", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show("فایل پیدا نشد،\r\nبهتر بگم وجود خارجی نداره!", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

			}
			catch
			{
				MessageBox.Show("متاسفانه خطایی ناشناخته رخ داد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
		}

		void SaveAs()
		{
			try
			{
				FileInfo finfo = new FileInfo(_filePath);
				SaveFileDialog dlg = new SaveFileDialog();
				// For a loaded ".srt" file this yields "(*.srt Files)|*.srt". If the dialog is
				// cancelled, nothing is written.
				dlg.Filter = string.Format("(*{0} Files)|*{0}", finfo.Extension);
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					File.WriteAllBytes(dlg.FileName, Encoding.Convert(_selectedEncoding, Encoding.UTF8, _fileContent));
					MessageBox.Show("با یونیکد UTF-8 ذخیره شد.", "انجام شد", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				}
			}
			catch (UnauthorizedAccessException)
			{
				MessageBox.Show("اجازه دسترسی به فایل رو ندارم!", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show("فایل پیدا نشد،\r\nبهتر بگم وجود خارجی نداره!", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

			}
			catch
			{
				MessageBox.Show("متاسفانه خطایی ناشناخته رخ داد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
		}

		private void btnYes_Click(object sender, EventArgs e)
		{
			DialogResult dlgres = MessageBox.Show("آیا فایل را جایگزین فایل قبلی نمایم؟", "نیاز به تصمیم گیری شما دارم", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

			// Yes overwrites the source, No asks for a new path, and Cancel leaves everything as
			// it is.
			if (dlgres == DialogResult.Yes)
				Save();

			else
				if (dlgres == DialogResult.No)
					SaveAs();
		}



		private void pnlDragAndDrop_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
			pnlDragAndDrop.BackColor = Color.FromArgb(0x72, 0xB1, 0xF5);
			// Only the first dropped path is read; the panel colour is restored because DragLeave
			// does not run after a drop.
			ReadSubtitle(files[0]);
		}

		private void pnlDragAndDrop_DragEnter(object sender, DragEventArgs e)
		{
			// The highlight and the drop effect are offered only for file drops, so other dragged
			// data cannot reach DragDrop.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.All;
				pnlDragAndDrop.BackColor = Color.FromArgb(0, 0x7A, 0xCC);
			}
			else
				e.Effect = DragDropEffects.None;
		}

		private void pnlDragAndDrop_DragLeave(object sender, EventArgs e)
		{
			pnlDragAndDrop.BackColor = Color.FromArgb(0x72, 0xB1, 0xF5);
		}

		private void Form1_Load(object sender, EventArgs e)
		{
		}

		private void lblAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (AboutBoxDialog f = new AboutBoxDialog())
				f.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.groupBox1 = new GroupBox();
			this.pnlDragAndDrop = new Panel();
			this.lblStep1Drag = new Label();
			this.btnBrowse = new Button();
			this.lblStep1 = new Label();
			this.groupBox3 = new GroupBox();
			this.previewRichTextBox = new RichTextBox();
			this.groupBox2 = new GroupBox();
			this.btnNo = new Button();
			this.lblQuestion = new Label();
			this.btnYes = new Button();
			this.pictureBox3 = new PictureBox();
			this.pictureBox2 = new PictureBox();
			this.pictureBox1 = new PictureBox();
			this.panel1 = new Panel();
			this.lblAbout = new LinkLabel();
			this.lblTopInfo1 = new Label();
			this.picTopIcon = new PictureBox();
			this.groupBox1.SuspendLayout();
			this.pnlDragAndDrop.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTopIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pnlDragAndDrop);
			this.groupBox1.Controls.Add(this.btnBrowse);
			this.groupBox1.Controls.Add(this.lblStep1);
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.Location = new Point(12, 72);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(390, 98);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// pnlDragAndDrop
			// 
			this.pnlDragAndDrop.AllowDrop = true;
			this.pnlDragAndDrop.BackColor = SystemColors.ActiveCaption;
			this.pnlDragAndDrop.BorderStyle = BorderStyle.FixedSingle;
			this.pnlDragAndDrop.Controls.Add(this.lblStep1Drag);
			this.pnlDragAndDrop.Location = new Point(13, 48);
			this.pnlDragAndDrop.Name = "pnlDragAndDrop";
			this.pnlDragAndDrop.Size = new Size(311, 37);
			this.pnlDragAndDrop.TabIndex = 3;
			this.pnlDragAndDrop.DragDrop += new DragEventHandler(this.pnlDragAndDrop_DragDrop);
			this.pnlDragAndDrop.DragEnter += new DragEventHandler(this.pnlDragAndDrop_DragEnter);
			this.pnlDragAndDrop.DragLeave += new EventHandler(this.pnlDragAndDrop_DragLeave);
			// 
			// lblStep1Drag
			// 
			this.lblStep1Drag.AutoSize = true;
			this.lblStep1Drag.Location = new Point(108, 11);
			this.lblStep1Drag.Name = "lblStep1Drag";
			this.lblStep1Drag.Size = new Size(121, 13);
			this.lblStep1Drag.TabIndex = 0;
			this.lblStep1Drag.Text = "یا در این کادر Drag نمایید.";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new Point(12, 19);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new Size(75, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "انتخاب";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			// 
			// lblStep1
			// 
			this.lblStep1.Location = new Point(122, 20);
			this.lblStep1.Name = "lblStep1";
			this.lblStep1.Size = new Size(206, 13);
			this.lblStep1.TabIndex = 1;
			this.lblStep1.Text = "لطفاً فایل زیرنویس مورد نظر را انتخاب";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.previewRichTextBox);
			this.groupBox3.Controls.Add(this.pictureBox2);
			this.groupBox3.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
			this.groupBox3.Location = new Point(12, 184);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.RightToLeft = RightToLeft.No;
			this.groupBox3.Size = new Size(390, 213);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			// 
			// previewRichTextBox
			// 
			this.previewRichTextBox.BorderStyle = BorderStyle.None;
			this.previewRichTextBox.Enabled = false;
			this.previewRichTextBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.previewRichTextBox.Location = new Point(13, 20);
			this.previewRichTextBox.Name = "previewRichTextBox";
			this.previewRichTextBox.RightToLeft = RightToLeft.Yes;
			this.previewRichTextBox.Size = new Size(307, 180);
			this.previewRichTextBox.TabIndex = 1;
			this.previewRichTextBox.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.pictureBox3);
			this.groupBox2.Controls.Add(this.btnNo);
			this.groupBox2.Controls.Add(this.lblQuestion);
			this.groupBox2.Controls.Add(this.btnYes);
			this.groupBox2.Location = new Point(12, 411);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(390, 100);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			// 
			// btnNo
			// 
			this.btnNo.Enabled = false;
			this.btnNo.Location = new Point(12, 65);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new Size(75, 23);
			this.btnNo.TabIndex = 3;
			this.btnNo.Text = "خیر ...";
			this.btnNo.UseVisualStyleBackColor = true;
			this.btnNo.Click += new EventHandler(this.btnNo_Click);
			// 
			// lblQuestion
			// 
			this.lblQuestion.Location = new Point(6, 16);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new Size(321, 20);
			this.lblQuestion.TabIndex = 1;
			this.lblQuestion.Text = "آیا زیرنویس در بخش پیش‌نمایش قابل خوندن هست؟";
			this.lblQuestion.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// btnYes
			// 
			this.btnYes.Enabled = false;
			this.btnYes.Location = new Point(97, 65);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new Size(75, 23);
			this.btnYes.TabIndex = 2;
			this.btnYes.Text = "بله";
			this.btnYes.UseVisualStyleBackColor = true;
			this.btnYes.Click += new EventHandler(this.btnYes_Click);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Enabled = false;
			this.pictureBox3.Image = global::Persian_Subtitle_Encoding_Fixer.Properties.Resources.number_31;
			this.pictureBox3.Location = new Point(332, 20);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(45, 67);
			this.pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 4;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Enabled = false;
			this.pictureBox2.Image = global::Persian_Subtitle_Encoding_Fixer.Properties.Resources.number_21;
			this.pictureBox2.Location = new Point(332, 77);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(45, 64);
			this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 0;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::Persian_Subtitle_Encoding_Fixer.Properties.Resources.number_11;
			this.pictureBox1.Location = new Point(336, 20);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(34, 65);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = global::Persian_Subtitle_Encoding_Fixer.Properties.Resources.top_header;
			this.panel1.Controls.Add(this.lblTopInfo1);
			this.panel1.Controls.Add(this.picTopIcon);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(414, 58);
			this.panel1.TabIndex = 0;
			// 
			// lblAbout
			// 
			this.lblAbout.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.lblAbout.AutoSize = true;
			this.lblAbout.BackColor = Color.Transparent;
			this.lblAbout.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.lblAbout.ForeColor = SystemColors.ControlText;
			this.lblAbout.LinkColor = Color.Indigo;
			this.lblAbout.Location = new Point(348, 512);
			this.lblAbout.Name = "lblAbout";
			this.lblAbout.Size = new Size(60, 13);
			this.lblAbout.TabIndex = 3;
			this.lblAbout.TabStop = true;
			this.lblAbout.Text = "درباره برنامه";
			this.lblAbout.TextAlign = ContentAlignment.BottomRight;
			this.lblAbout.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblAbout_LinkClicked);
			// 
			// lblTopInfo1
			// 
			this.lblTopInfo1.AutoSize = true;
			this.lblTopInfo1.BackColor = Color.Transparent;
			this.lblTopInfo1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.lblTopInfo1.ForeColor = SystemColors.ButtonHighlight;
			this.lblTopInfo1.Location = new Point(15, 20);
			this.lblTopInfo1.Name = "lblTopInfo1";
			this.lblTopInfo1.RightToLeft = RightToLeft.Yes;
			this.lblTopInfo1.Size = new Size(320, 14);
			this.lblTopInfo1.TabIndex = 2;
			this.lblTopInfo1.Text = "جهت رفع مشکل بهم‌ریختگی زیرنویس مراحل زیر را دنبال نمایید.";
			// 
			// picTopIcon
			// 
			this.picTopIcon.Image = global::Persian_Subtitle_Encoding_Fixer.Properties.Resources.Movie_Studio_icon;
			this.picTopIcon.Location = new Point(341, 1);
			this.picTopIcon.Name = "picTopIcon";
			this.picTopIcon.Size = new Size(54, 54);
			this.picTopIcon.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picTopIcon.TabIndex = 1;
			this.picTopIcon.TabStop = false;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(414, 529);
			this.Controls.Add(this.lblAbout);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.RightToLeft = RightToLeft.Yes;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Persian Subtitle Encoding Fixer";
			this.Load += new EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.pnlDragAndDrop.ResumeLayout(false);
			this.pnlDragAndDrop.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTopIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
