// Stand-in for the maker's LibraryUI: the library list panel and the controller the library editors share (list, selection, actions).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using ATSIICore.Editors;
using ATSIICore.Library;
using ATSIICore.Util;
using XRite.UI.Scalable.Control;

namespace LibraryUI
{
	/// <summary>
	/// A panel filled by the list of the library's item names.
	/// </summary>
	public class PnlLibrary : ScalablePanel
	{
		public PnlLibrary()
		{
			Dock = DockStyle.Fill;
			ItemList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
			Controls.Add(ItemList);
		}

		public ListBox ItemList { get; private set; }
	}

	public class UIFactory
	{
	}

	/// <summary>
	/// Lists the items of a store in its panel, reports the selection to the actions view and carries
	/// out the actions clicked while its own editor is shown, with plain modal dialogs.
	/// </summary>
	public abstract class LibraryController : IReloadList
	{
		private readonly PnlLibrary _panel;
		private readonly IEditorActionsView _actionsView;
		private readonly EEditorType _editorType;
		private readonly IWin32Window _owner;

		protected LibraryController(PnlLibrary panel, IEditorActionsView actionsView, EEditorType editorType, IWin32Window owner)
		{
			_panel = panel;
			_actionsView = actionsView;
			_editorType = editorType;
			_owner = owner;
			_panel.ItemList.SelectedIndexChanged += (sender, e) => ReportSelection();
			_actionsView.ActionClicked += OnActionClicked;
		}

		protected abstract string KindName { get; }
		protected abstract IList<string> ListNames();
		protected abstract void CreateItem(string name);
		protected abstract void RenameItem(string name, string newName);
		protected abstract void DuplicateItem(string name, string newName);
		protected abstract void DeleteItem(string name);
		/// <summary>Edits the item in a dialog; true when it was changed and saved.</summary>
		protected abstract bool EditItem(string name, IWin32Window owner);
		protected abstract void ImportItem(string path, string name);
		protected abstract void ExportItem(string name, string path);

		protected virtual string FileFilter
		{
			get { return KindName + " files (*.xml)|*.xml"; }
		}

		protected IWin32Window Owner
		{
			get { return _owner ?? _panel.FindForm(); }
		}

		private string SelectedName
		{
			get { return (string)_panel.ItemList.SelectedItem; }
		}

		public void ReloadSelectionList()
		{
			ReloadSelectionList(SelectedName);
		}

		/// <summary>
		/// Lists the items again and selects the named one, else the one at the same place, else the first.
		/// </summary>
		protected void ReloadSelectionList(string select)
		{
			ListBox list = _panel.ItemList;
			int index = Math.Max(list.SelectedIndex, 0);
			list.BeginUpdate();
			list.Items.Clear();
			foreach (string name in ListNames())
			{
				list.Items.Add(name);
			}
			list.EndUpdate();
			int found = select == null ? -1 : list.Items.IndexOf(select);
			list.SelectedIndex = found >= 0 ? found : Math.Min(index, list.Items.Count - 1);
			ReportSelection();
		}

		private void ReportSelection()
		{
			int count = _panel.ItemList.Items.Count;
			bool selected = _panel.ItemList.SelectedIndex >= 0;
			_actionsView.SetItemSelectionNumber(_panel.ItemList.SelectedIndex + 1, count);
			_actionsView.CreateEnabled = true;
			_actionsView.ImportEnabled = true;
			_actionsView.RenameEnabled = selected;
			_actionsView.EditEnabled = selected;
			_actionsView.DuplicateEnabled = selected;
			_actionsView.DeleteEnabled = selected;
			_actionsView.ExportEnabled = selected;
		}

		private void OnActionClicked(EEditorType editorType, EEditorActionType action)
		{
			if (editorType != _editorType)
			{
				return;
			}
			string name = SelectedName;
			if (name == null && action != EEditorActionType.Create && action != EEditorActionType.Import)
			{
				return;
			}
			string result = null;
			switch (action)
			{
				case EEditorActionType.Create:
					result = LaunchCreate(Owner);
					break;
				case EEditorActionType.Rename:
					result = PromptName(Owner, "Rename " + KindName, name);
					if (result != null)
					{
						RenameItem(name, result);
					}
					break;
				case EEditorActionType.Duplicate:
					result = PromptName(Owner, "Duplicate " + KindName, name + " copy");
					if (result != null)
					{
						DuplicateItem(name, result);
					}
					break;
				case EEditorActionType.Delete:
					if (MessageBox.Show(Owner, "Delete \"" + name + "\"?", "Delete " + KindName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						DeleteItem(name);
					}
					break;
				case EEditorActionType.Edit:
					EditItem(name, Owner);
					result = name;
					break;
				case EEditorActionType.Import:
					result = LaunchImport(Owner);
					break;
				case EEditorActionType.Export:
					Export(name);
					break;
			}
			ReloadSelectionList(result ?? SelectedName);
		}

		/// <summary>
		/// Asks for a name and creates the item: its name, or null when cancelled or refused.
		/// </summary>
		protected string LaunchCreate(IWin32Window owner)
		{
			string name = PromptName(owner, "Create " + KindName, "");
			if (name != null)
			{
				CreateItem(name);
			}
			return name;
		}

		/// <summary>
		/// Asks for an item name: null when cancelled, or refused with a message when empty or taken.
		/// </summary>
		protected string PromptName(IWin32Window owner, string title, string initial)
		{
			using (var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(300, 80) })
			{
				var label = new Label { Text = "Name:", Location = new System.Drawing.Point(10, 15), AutoSize = true };
				var box = new TextBox { Text = initial, Location = new System.Drawing.Point(60, 12), Width = 230 };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(130, 45) };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(215, 45) };
				form.Controls.AddRange(new Control[] { label, box, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				if (form.ShowDialog(owner) != DialogResult.OK)
				{
					return null;
				}
				string name = box.Text.Trim();
				string refusal = name.Length == 0 ? "Please enter a name."
					: name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 ? "A name cannot contain any of \\ / : * ? \" < > |"
					: ListNames().Contains(name) ? "A " + KindName.ToLowerInvariant() + " named \"" + name + "\" already exists."
					: null;
				if (refusal != null)
				{
					MessageBox.Show(owner, refusal, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return null;
				}
				return name;
			}
		}

		/// <summary>
		/// Shows the object's public fields and properties in a property grid: true when accepted with OK.
		/// </summary>
		protected static bool ShowPropertyGrid(IWin32Window owner, string title, object item)
		{
			using (var form = new Form { Text = title, StartPosition = FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(400, 420) })
			{
				var grid = new PropertyGrid { SelectedObject = new FieldsAndProperties(item), Dock = DockStyle.Fill };
				var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				buttons.Controls.AddRange(new Control[] { cancel, ok });
				form.Controls.AddRange(new Control[] { grid, buttons });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				return form.ShowDialog(owner) == DialogResult.OK;
			}
		}

		/// <summary>
		/// Asks for a file and a name and imports the item: its name, or null when cancelled or failed.
		/// </summary>
		protected string LaunchImport(IWin32Window owner)
		{
			using (var dialog = new OpenFileDialog { Title = "Import " + KindName, Filter = FileFilter })
			{
				if (dialog.ShowDialog(owner) != DialogResult.OK)
				{
					return null;
				}
				string name = PromptName(owner, "Import " + KindName, Path.GetFileNameWithoutExtension(dialog.FileName));
				if (name == null)
				{
					return null;
				}
				try
				{
					ImportItem(dialog.FileName, name);
					return name;
				}
				catch (Exception e) when (e is IOException || e is InvalidOperationException || e is UnauthorizedAccessException)
				{
					MessageBox.Show(owner, "\"" + dialog.FileName + "\" cannot be imported: " + e.Message, "Import " + KindName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
				}
			}
		}

		private void Export(string name)
		{
			using (var dialog = new SaveFileDialog { Title = "Export " + KindName, Filter = FileFilter, FileName = name + ".xml" })
			{
				if (dialog.ShowDialog(Owner) == DialogResult.OK)
				{
					ExportItem(name, dialog.FileName);
				}
			}
		}
	}

	/// <summary>
	/// Describes an object's public fields as properties too, so that a property grid shows them.
	/// </summary>
	internal class FieldsAndProperties : CustomTypeDescriptor
	{
		private readonly object _item;

		public FieldsAndProperties(object item)
			: base(TypeDescriptor.GetProvider(item).GetTypeDescriptor(item))
		{
			_item = item;
		}

		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			IEnumerable<PropertyDescriptor> fields = _item.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => new FieldDescriptor(f));
			return new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>().Concat(fields).ToArray());
		}

		public override PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(null);
		}

		public override object GetPropertyOwner(PropertyDescriptor pd)
		{
			return _item;
		}

		private class FieldDescriptor : PropertyDescriptor
		{
			private readonly FieldInfo _field;

			public FieldDescriptor(FieldInfo field)
				: base(field.Name, null)
			{
				_field = field;
			}

			public override Type ComponentType { get { return _field.DeclaringType; } }
			public override bool IsReadOnly { get { return false; } }
			public override Type PropertyType { get { return _field.FieldType; } }
			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) { }
			public override bool ShouldSerializeValue(object component) { return false; }
			public override object GetValue(object component) { return _field.GetValue(component); }

			public override void SetValue(object component, object value)
			{
				_field.SetValue(component, value);
				OnValueChanged(component, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// A library controller over the records of one kind of the data folder (see RecordStore).
	/// </summary>
	public abstract class LibraryController<TRecord> : LibraryController
	{
		private readonly string _storeKind;
		private readonly Func<TRecord> _newRecord;
		private readonly Action<TRecord, string> _setName;

		/// <param name="storeKind">The record store's folder, e.g. "Presses".</param>
		/// <param name="newRecord">A new record with its defaults.</param>
		/// <param name="setName">Writes the item's name into a record; null when records hold no name.</param>
		protected LibraryController(PnlLibrary panel, IEditorActionsView actionsView, EEditorType editorType, IWin32Window owner, string storeKind, Func<TRecord> newRecord, Action<TRecord, string> setName)
			: base(panel, actionsView, editorType, owner)
		{
			_storeKind = storeKind;
			_newRecord = newRecord;
			_setName = setName ?? ((record, name) => { });
		}

		/// <summary>
		/// A fresh store each time, so that a changed data folder is followed.
		/// </summary>
		internal RecordStore Store
		{
			get { return new RecordStore(_storeKind); }
		}

		protected override IList<string> ListNames()
		{
			return Store.ListNames();
		}

		protected override void CreateItem(string name)
		{
			Save(name, _newRecord());
		}

		protected override void RenameItem(string name, string newName)
		{
			Save(newName, Load(name));
			Store.Delete(name);
		}

		protected override void DuplicateItem(string name, string newName)
		{
			Save(newName, Load(name));
		}

		protected override void DeleteItem(string name)
		{
			Store.Delete(name);
		}

		protected override bool EditItem(string name, IWin32Window owner)
		{
			TRecord record = Load(name);
			if (!ShowPropertyGrid(owner, name, record))
			{
				return false;
			}
			Save(name, record);
			return true;
		}

		protected override void ImportItem(string path, string name)
		{
			using (var stream = File.OpenRead(path))
			{
				Save(name, (TRecord)new XmlSerializer(typeof(TRecord)).Deserialize(stream));
			}
		}

		protected override void ExportItem(string name, string path)
		{
			File.Copy(Store.PathOf(name), path, true);
		}

		protected TRecord Load(string name)
		{
			return Store.Load<TRecord>(name);
		}

		protected void Save(string name, TRecord record)
		{
			_setName(record, name);
			Store.Save(name, record);
		}
	}
}
