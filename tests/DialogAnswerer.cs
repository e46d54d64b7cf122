using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Editors.Tests
{
	/// <summary>
	/// Answers the modal dialogs that the code under test opens, in the order they open: each queued
	/// handler gets the next new visible form and fills or closes it. A handler that returns false
	/// leaves that form alone and waits for the next one.
	/// </summary>
	public static class DialogAnswerer
	{
		private static readonly Queue<Func<Form, bool>> _handlers = new Queue<Func<Form, bool>>();
		private static readonly HashSet<Form> _seen = new HashSet<Form>();
		// A WinForms timer ticks only on the thread that made it, so each test thread gets its own.
		[ThreadStatic]
		private static Timer _timer;

		/// <summary>
		/// Forms seen so far with the texts they showed, for assertions.
		/// </summary>
		public static readonly List<string> Shown = new List<string>();

		public static void Answer(Func<Form, bool> handler)
		{
			if (_handlers.Count == 0)
			{
				_seen.Clear();
				_seen.UnionWith(Application.OpenForms.Cast<Form>());
			}
			_handlers.Enqueue(handler);
			if (_timer == null)
			{
				_timer = new Timer { Interval = 50 };
				_timer.Tick += OnTick;
			}
			_timer.Start();
		}

		/// <summary>
		/// Closes the next dialog with the given result, e.g. to accept a message or a confirm.
		/// </summary>
		public static void Close(DialogResult result = DialogResult.OK)
		{
			Answer(form => { form.DialogResult = result; form.Close(); return true; });
		}

		/// <summary>
		/// Answers the next open or save file dialog (Mono draws it as a form) with the given path.
		/// </summary>
		public static void ChooseFile(string path)
		{
			Answer(form =>
			{
				Find<ComboBox>(form, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				Find<Button>(form, b => b.Text == "Open" || b.Text == "Save").PerformClick();
				return true;
			});
		}

		/// <summary>
		/// Queued handlers not yet used; 0 once every expected dialog was answered.
		/// </summary>
		public static int Pending
		{
			get { return _handlers.Count; }
		}

		public static void Reset()
		{
			_handlers.Clear();
			Shown.Clear();
		}

		/// <summary>
		/// The form's title, the texts of all its controls and, for a message box, its message.
		/// </summary>
		public static string TextOf(Form form)
		{
			var texts = new List<string> { form.Text };
			AddTexts(form, texts);
			FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			if (message != null)
			{
				texts.Add((string)message.GetValue(form));
			}
			return string.Join("\n", texts.Where(t => !string.IsNullOrEmpty(t)));
		}

		public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				var found = child as T;
				if (found != null && (match == null || match(found)))
				{
					return found;
				}
				found = Find(child, match);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		private static void AddTexts(Control parent, List<string> texts)
		{
			foreach (Control child in parent.Controls)
			{
				texts.Add(child.Text);
				AddTexts(child, texts);
			}
		}

		private static void OnTick(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (_handlers.Count == 0)
				{
					_timer.Stop();
					return;
				}
				if (_seen.Contains(form) || !form.Visible)
				{
					continue;
				}
				_seen.Add(form);
				Shown.Add(TextOf(form));
				if (_handlers.Peek()(form))
				{
					_handlers.Dequeue();
				}
			}
		}
	}
}
