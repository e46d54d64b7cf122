// Stand-in for the maker's ATSIICore.Connection: the serial ports, the registration of the handheld connection, and the plain connection dialog.
using System;
using System.IO.Ports;
using System.Windows.Forms;
using ATSIICore.Connection.Exact;

namespace ATSIICore.Connection
{
	public class SerialPortSystemInfoDefaults
	{
		public string[] GetPortNames()
		{
			return SerialPort.GetPortNames();
		}
	}

	public class SerialPortCommunicationHandler
	{
	}

	/// <summary>
	/// Holds the instrument connection the application chose; HandheldDeviceManager.Initialize takes it.
	/// </summary>
	public static class HandheldDeviceFactory
	{
		public static IInstrumentConnectionAries HandheldDeviceAries { get; private set; }

		public static void SetHandheldDeviceAries(IInstrumentConnectionAries connection)
		{
			HandheldDeviceAries = connection;
		}
	}

	/// <summary>
	/// The modal dialog of the connection launchers: fields, a status line and a row of buttons. After a
	/// button's action the status line shows the state again, or the message of the action's failure.
	/// </summary>
	internal class ConnectionDialog : Form
	{
		private readonly FlowLayoutPanel _rows = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
		private readonly FlowLayoutPanel _fields = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
		private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { WrapContents = false, AutoSize = true };
		private readonly Label _status = new Label { Name = "Status", AutoSize = true };
		private readonly Func<string> _state;

		public ConnectionDialog(string title, Func<string> state)
		{
			Text = title;
			_state = state;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			_rows.Controls.Add(_fields);
			_rows.Controls.Add(_status);
			_rows.Controls.Add(_buttons);
			Controls.Add(_rows);
			_status.Text = state();
		}

		/// <summary>
		/// An editable field, with the choices offered in its list.
		/// </summary>
		public ComboBox AddField(string label, string value, params string[] choices)
		{
			var field = new ComboBox { Name = label, Text = value, Width = 200 };
			field.Items.AddRange(choices);
			_fields.Controls.Add(new Label { Text = label, AutoSize = true });
			_fields.Controls.Add(field);
			return field;
		}

		public void AddButton(string text, Action action)
		{
			var button = new Button { Text = text, AutoSize = true };
			button.Click += delegate
			{
				try
				{
					action();
					_status.Text = _state();
				}
				catch (Exception ex)
				{
					_status.Text = ex.Message;
				}
			};
			_buttons.Controls.Add(button);
		}
	}
}
