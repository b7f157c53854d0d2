/*
 * xUnit tests that build a fresh Form1 and an empty random temp directory for each test, and reach
 * the form's private fields and handlers through reflection. Subtitles are written as windows-1256
 * bytes, so the form has to find the right decoding itself. Actions that open modal dialogs run
 * inside Answering. Its timer finds each newly shown dialog and answers it in turn. Checks then
 * read the preview text, control states, window height and the bytes on disk. Dispose removes the
 * form and the directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Persian_Subtitle_Encoding_Fixer;
using Xunit;

/// <summary>
/// Drives Form1 as the program joins it: made by its own constructor, with its handlers called as
/// the designer's wiring calls them.
/// </summary>
public class Form1Tests : IDisposable
{
	/// <summary>
	/// These flags select non-public instance members, both on Form1 and on Mono's message box
	/// form.
	/// </summary>
	const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic;
	/// <summary>
	/// The tests compare the preview with this text exactly, so it must come through a windows-1256
	/// round trip unchanged.
	/// </summary>
	const string Persian = "1\n00:00:01,000 --> 00:00:04,000\nسلام، حال شما چطور است؟\n\n2\n00:00:05,000 --> 00:00:08,000\nاين يک زيرنويس فارسي است.\n";
	/// <summary>
	/// The panel's resting colour, which DragLeave and DragDrop are expected to restore.
	/// </summary>
	static readonly Color LightBlue = Color.FromArgb(0x72, 0xB1, 0xF5);

	/// <summary>
	/// The random name keeps each test's files apart. The file count checked in the save test
	/// relies on the directory starting empty.
	/// </summary>
	readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	readonly Form1 _form;

	static Form1Tests()
	{
		// As Program.Main does before Form1 is created.
		Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
	}

	public Form1Tests()
	{
		Directory.CreateDirectory(_dir);
		_form = new Form1();
	}

	public void Dispose()
	{
		_form.Dispose();
		Directory.Delete(_dir, true);
	}

	/// <summary>
	/// If the field name is wrong, GetField returns null and this throws NullReferenceException.
	/// </summary>
	T Get<T>(string field) => (T)typeof(Form1).GetField(field, Members).GetValue(_form);

	/// <summary>
	/// An exception thrown inside the handler reaches the test wrapped in
	/// TargetInvocationException.
	/// </summary>
	void Call(string method, params object[] args) => typeof(Form1).GetMethod(method, Members).Invoke(_form, args);

	/// <summary>
	/// The form itself is passed as sender, as the designer's wiring does.
	/// </summary>
	void Click(string handler) => Call(handler, _form, EventArgs.Empty);

	string Preview => Get<RichTextBox>("previewRichTextBox").Text;

	bool AnswersEnabled => Get<Button>("btnYes").Enabled && Get<Button>("btnNo").Enabled;

	string WriteSubtitle(string name, string text)
	{
		string path = Path.Combine(_dir, name);
		File.WriteAllBytes(path, Encoding.GetEncoding("windows-1256").GetBytes(text));
		return path;
	}

	/// <summary>
	/// Walks the tree depth-first and yields each control before its children.
	/// </summary>
	static IEnumerable<Control> Controls(Control parent) =>
		parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

	/// <summary>
	/// Runs action while a timer answers each dialog it opens, in turn; under Mono message boxes and
	/// file dialogs are modal Forms in Application.OpenForms. A dialog beyond the answers is closed.
	/// </summary>
	static List<Form> Answering(Action action, params Action<Form>[] answers)
	{
		// Holds every dialog already handled, in the order it opened, and is returned so tests can
		// count dialogs.
		var seen = new List<Form>();
		// A Windows Forms timer ticks on the UI thread, and the modal dialog's own message loop
		// pumps it while action is blocked.
		using (var timer = new Timer { Interval = 50 })
		{
			timer.Tick += (s, e) =>
			{
				// Visible skips forms that are open but not displayed.
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !seen.Contains(f));
				if (dialog == null)
					return;
				// The dialog is recorded before it is answered, so a later tick cannot answer it
				// twice while it closes.
				seen.Add(dialog);
				// The n-th dialog gets answers[n-1]. With two answers, a third dialog is closed
				// unanswered.
				if (seen.Count <= answers.Length)
					answers[seen.Count - 1](dialog);
				else
					dialog.Close();
			};
			timer.Start();
			// Runs synchronously and returns only after its modal dialogs have closed; the timer
			// is then disposed.
			action();
		}
		return seen;
	}

	/// <summary>
	/// Setting DialogResult on a modal form closes it and makes ShowDialog return that value.
	/// </summary>
	static Action<Form> Press(DialogResult result) => f => f.DialogResult = result;

	/// <summary>
	/// The field name belongs to Mono's message box form, so this only works under Mono.
	/// </summary>
	static string MessageText(Form box) => (string)box.GetType().GetField("msgbox_text", Members).GetValue(box);

	[Fact]
	public void OpeningASubtitleShowsItDecodedAndGrowsTheWindow()
	{
		Call("ReadSubtitle", WriteSubtitle("film.srt", Persian));

		Assert.Equal(Persian, Preview);
		Assert.Equal("film.srt", Get<GroupBox>("groupBox3").Text);
		// The height after loading a file, compared with 218 before any file is loaded.
		Assert.Equal(560, _form.Height);
		Assert.True(AnswersEnabled);
	}

	[Fact]
	public void PreviewIsCutAtTheFirstNewlineFromCharacter1024()
	{
		// "1\n" plus 1022 characters fills indices 0 to 1023, so the first newline from index 1024
		// is at 1024 itself. The preview is therefore exactly the first 1024 characters.
		string longText = "1\n" + new string('ب', 1022) + "\nپایان\n";
		Call("ReadSubtitle", WriteSubtitle("long.srt", longText));
		Assert.Equal(longText.Substring(0, 1024), Preview);

		Call("ReadSubtitle", WriteSubtitle("short.srt", "1\nکوتاه"));
		Assert.Equal("1\nکوتاه", Preview);
	}

	[Fact]
	public void NoShowsEachNextEncodingThenGivesUp()
	{
		string path = WriteSubtitle("film.srt", Persian);
		byte[] bytes = File.ReadAllBytes(path);
		string[] encodings = Get<string[]>("_encodings");
		Call("ReadSubtitle", path);

		// The loop starts at 1 because ReadSubtitle already shows encodings[0], and each No moves
		// on by one.
		for (int i = 1; i < encodings.Length; i++)
		{
			Click("btnNo_Click");
			Assert.Equal(Encoding.GetEncoding(encodings[i]).GetString(bytes), Preview, StringComparer.Ordinal);
			Assert.Contains(Get<Label>("lblQuestion").Text, Get<string[]>("_messages"));
		}
		// One more No after the last encoding shows the failure message and disables both buttons.
		Click("btnNo_Click");

		Assert.Equal(Get<string>("_failureMessage"), Get<Label>("lblQuestion").Text);
		Assert.False(Get<Button>("btnYes").Enabled);
		Assert.False(Get<Button>("btnNo").Enabled);
	}

	[Fact]
	public void AnotherFileStartsAgainFromTheFirstEncoding()
	{
		Call("ReadSubtitle", WriteSubtitle("first.srt", Persian));
		// Pressing No once per encoding exhausts the list, so the second file has to re-enable the
		// buttons.
		for (int i = 0; i < Get<string[]>("_encodings").Length; i++)
			Click("btnNo_Click");

		Call("ReadSubtitle", WriteSubtitle("second.srt", "1\nدوم"));

		Assert.Equal("1\nدوم", Preview);
		Assert.True(AnswersEnabled);
	}

	[Fact]
	public void YesThenReplaceOverwritesTheFileAsUtf8()
	{
		string path = WriteSubtitle("film.srt", Persian);
		Call("ReadSubtitle", path);

		// Yes on the question box replaces the original file, and OK closes the confirmation.
		List<Form> dialogs = Answering(() => Click("btnYes_Click"), Press(DialogResult.Yes), Press(DialogResult.OK));

		Assert.Equal(2, dialogs.Count);
		// Encoding.UTF8.GetBytes writes no BOM, so this also checks that the file has none.
		Assert.Equal(Encoding.UTF8.GetBytes(Persian), File.ReadAllBytes(path));
	}

	[Fact]
	public void YesThenNoSavesUtf8UnderTheChosenNameAndCancelSavesNothing()
	{
		string path = WriteSubtitle("film.srt", Persian);
		byte[] original = File.ReadAllBytes(path);
		string chosen = Path.Combine(_dir, "fixed.srt");
		Call("ReadSubtitle", path);
		string filter = null;

		Answering(() => Click("btnYes_Click"), Press(DialogResult.No), dialog =>
		{
			// The exact type match leaves out subclasses. In traversal order the first combo box
			// holds the filter and the second the file name.
			List<ComboBox> boxes = Controls(dialog).Where(c => c.GetType() == typeof(ComboBox)).Cast<ComboBox>().ToList();
			filter = boxes[0].Text;
			boxes[1].Text = chosen;
			Controls(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
		}, Press(DialogResult.OK));

		Assert.Equal("(*.srt Files)", filter);
		Assert.Equal(Encoding.UTF8.GetBytes(Persian), File.ReadAllBytes(chosen));
		Assert.Equal(original, File.ReadAllBytes(path));

		// Cancelling the save dialog writes nothing, so only film.srt and fixed.srt remain.
		List<Form> dialogs = Answering(() => Click("btnYes_Click"), Press(DialogResult.No), Press(DialogResult.Cancel));
		Assert.Equal(2, dialogs.Count);
		Assert.Equal(2, Directory.GetFiles(_dir).Length);
	}

	[Fact]
	public void AMissingFileIsReportedAndNothingChanges()
	{
		List<Form> dialogs = Answering(() => Call("ReadSubtitle", Path.Combine(_dir, "missing.srt")), Press(DialogResult.OK));

		Assert.StartsWith("فایل پیدا نشد", MessageText(dialogs.Single()));
		Assert.Equal(218, _form.Height);
		Assert.Equal("", Get<GroupBox>("groupBox3").Text);
		Assert.False(Get<Button>("btnYes").Enabled);
	}

	[Fact]
	public void DraggingAFileOntoThePanelOpensIt()
	{
		string path = WriteSubtitle("film.srt", Persian);
		Panel panel = Get<Panel>("pnlDragAndDrop");
		// The allowed effects are All and the starting effect is None, so any change shows what
		// the handler chose.
		Func<IDataObject, DragEventArgs> drag = data => new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);

		DragEventArgs text = drag(new DataObject(DataFormats.Text, "film"));
		Call("pnlDragAndDrop_DragEnter", panel, text);
		Assert.Equal(DragDropEffects.None, text.Effect);

		DragEventArgs files = drag(new DataObject(DataFormats.FileDrop, new[] { path }));
		Call("pnlDragAndDrop_DragEnter", panel, files);
		Assert.Equal(DragDropEffects.All, files.Effect);
		Assert.Equal(Color.FromArgb(0, 0x7A, 0xCC), panel.BackColor);
		Call("pnlDragAndDrop_DragLeave", panel, EventArgs.Empty);
		Assert.Equal(LightBlue, panel.BackColor);

		Call("pnlDragAndDrop_DragEnter", panel, files);
		Call("pnlDragAndDrop_DragDrop", panel, files);
		Assert.Equal(LightBlue, panel.BackColor);
		Assert.Equal("film.srt", Get<GroupBox>("groupBox3").Text);
		Assert.Equal(Persian, Preview);
	}

	[Fact]
	public void TheAboutLinkOpensTheAboutDialog()
	{
		string shown = null;

		// The link handler is given null event args, and the about dialog's only button closes it.
		List<Form> dialogs = Answering(() => Call("lblAbout_LinkClicked", _form, null), dialog =>
		{
			shown = string.Join(" ", Controls(dialog).OfType<Label>().Select(l => l.Text));
			Controls(dialog).OfType<Button>().Single().PerformClick();
		});

		Assert.IsType<AboutBoxDialog>(dialogs.Single());
		Assert.Contains("Persian Subtitle Encoding Fixer", shown);
		Assert.Contains("1.0.0.0", shown);
	}
}
