// Stand-in for the maker's XRite.UI.Scalable.Control: panels, buttons, labels and list boxes that scale with the screen.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using XRite.UI.Enums;

namespace XRite.UI.Scalable.Control
{
	/// <summary>
	/// A panel that shows its selected or unselected background image and scales by the factor the
	/// main form was fitted to the screen with.
	/// </summary>
	public class ScalablePanel : Panel
	{
		private bool _selected;
		private Point _originalLocation;

		public Image BackGroundImageSelected { get; set; }
		public Image BackGroundImageUnSelected { get; set; }

		public bool Selected
		{
			get { return _selected; }
			set
			{
				_selected = value;
				Image image = value ? BackGroundImageSelected : BackGroundImageUnSelected;
				if (image != null)
				{
					BackgroundImage = image;
				}
			}
		}

		public void SaveCurrentLocationAsOriginal()
		{
			_originalLocation = Location;
		}

		/// <summary>
		/// Scales size and children by ScreenResolution.ScaleFactor; the location is scaled from the saved original.
		/// </summary>
		public void Scale()
		{
			float factor = ScreenResolution.ScaleFactor;
			if (factor != 1f)
			{
				Scale(new SizeF(factor, factor));
				Location = new Point((int)(_originalLocation.X * factor), (int)(_originalLocation.Y * factor));
			}
		}
	}

	/// <summary>
	/// A button drawn by itself: a face in its state colour (highlighted when Selected, grey when
	/// disabled or InActive), the state's picture, the icon and the text.
	/// </summary>
	public class ScalableButton : Button
	{
		private static readonly Color SelectedFace = Color.FromArgb(0, 133, 202);
		private static readonly Color DisabledFace = Color.FromArgb(190, 190, 190);

		protected IContainer components;
		protected PictureBox m_pictureboxActive = new PictureBox();
		protected PictureBox m_pictureboxInactive = new PictureBox();
		protected PictureBox m_pictureboxSelected = new PictureBox();
		private bool _selected;
		private bool _inActive;
		private EFontSize _fontSize = EFontSize.Medium;
		private EFontStyle _fontStyle = EFontStyle.Bold;

		public ScalableButton()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			TextCentered = true;
			Font = XRiteFont.Create(_fontSize, _fontStyle);
		}

		/// <summary>
		/// Takes the button's size from its pictures, once the derived class has set them.
		/// </summary>
		protected void Init()
		{
			Size = m_pictureboxActive.Size;
		}

		public bool Selected
		{
			get { return _selected; }
			set { _selected = value; Invalidate(); }
		}

		public bool InActive
		{
			get { return _inActive; }
			set { _inActive = value; Invalidate(); }
		}

		public Image Icon { get; set; }
		public Point IconLocation { get; set; }
		public Size IconSize { get; set; }
		public bool TextVerticalCentered { get; set; }
		public bool TextCentered { get; set; }
		public int TextXOffset { get; set; }
		public Color TransparentColor { get; set; }
		public EFontType XRiteFontType { get; set; }

		public EFontSize XRiteFontSize
		{
			get { return _fontSize; }
			set { _fontSize = value; Font = XRiteFont.Create(_fontSize, _fontStyle); }
		}

		public EFontStyle XRiteFontStyle
		{
			get { return _fontStyle; }
			set { _fontStyle = value; Font = XRiteFont.Create(_fontSize, _fontStyle); }
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			bool active = Enabled && !_inActive;
			Color face = _selected ? SelectedFace : !active ? DisabledFace
				: BackColor.A == 255 && BackColor.GetBrightness() < 0.5f ? Color.FromArgb(80, 80, 80) : Color.FromArgb(91, 91, 91);
			using (var brush = new SolidBrush(face))
			{
				e.Graphics.FillRectangle(brush, 2, 2, Width - 4, Height - 4);
			}
			Image image = (_selected ? m_pictureboxSelected : active ? m_pictureboxActive : m_pictureboxInactive).Image;
			if (image != null)
			{
				using (var attributes = new ImageAttributes())
				{
					attributes.SetColorKey(TransparentColor, TransparentColor);
					e.Graphics.DrawImage(image, ClientRectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
				}
			}
			if (Icon != null)
			{
				e.Graphics.DrawImage(Icon, new Rectangle(IconLocation, IconSize));
			}
			Rectangle textBounds = TextCentered ? ClientRectangle : new Rectangle(TextXOffset, 0, Width - TextXOffset, Height);
			TextFormatFlags flags = TextFormatFlags.WordBreak
				| (TextCentered ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left)
				| (TextVerticalCentered ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top);
			TextRenderer.DrawText(e.Graphics, Text, Font, textBounds, active ? ForeColor : Color.FromArgb(235, 235, 235), flags);
		}
	}

	/// <summary>
	/// A label with an optional border and the XRite fonts.
	/// </summary>
	public class ScalableLabel : Label
	{
		private EFontSize _fontSize = EFontSize.Medium;
		private EFontStyle _fontStyle = EFontStyle.Regular;

		public Color BorderColor { get; set; }
		public bool PaintBorder { get; set; }
		public EFontType XRiteFontType { get; set; }

		public EFontSize XRiteFontSize
		{
			get { return _fontSize; }
			set { _fontSize = value; Font = XRiteFont.Create(_fontSize, _fontStyle); }
		}

		public EFontStyle XRiteFontStyle
		{
			get { return _fontStyle; }
			set { _fontStyle = value; Font = XRiteFont.Create(_fontSize, _fontStyle); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (PaintBorder)
			{
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
			}
		}
	}

	public class ScalablePictureBox : PictureBox
	{
		public Color TransparentColor { get; set; }
	}

	/// <summary>
	/// A titled list box. ListBoxItemSelected is raised when the user selects an item (not for
	/// SelectListBoxIndex).
	/// </summary>
	public class CtrlScalableListBox : ScalablePanel
	{
		public delegate void ListBoxItemSelectedDelegate(object sender, EventArgs e);

		public event ListBoxItemSelectedDelegate ListBoxItemSelected;

		private readonly Label _title = new Label { Dock = DockStyle.Top, Height = 24, Font = XRiteFont.Create(EFontSize.Medium, EFontStyle.Bold) };
		private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
		private bool _selectingInCode;

		public CtrlScalableListBox()
		{
			Controls.Add(_list);
			Controls.Add(_title);
			_list.SelectedIndexChanged += (sender, e) =>
			{
				if (!_selectingInCode && _list.SelectedIndex >= 0 && ListBoxItemSelected != null)
				{
					ListBoxItemSelected(this, EventArgs.Empty);
				}
			};
		}

		public string ListBoxTitle
		{
			get { return _title.Text; }
			set { _title.Text = value; }
		}

		public Point FindComponentsLocation { get; set; }
		public Point PageComponentsLocation { get; set; }
		public int VisibleItems { get; set; }

		public void RemoveAllItems()
		{
			_list.Items.Clear();
		}

		public void AddItem(string text, EListBoxItemType itemType)
		{
			_list.Items.Add(new CtrlScalableListViewItem(text, itemType));
		}

		public int GetSelectedIndex()
		{
			return _list.SelectedIndex;
		}

		public void SelectListBoxIndex(int index)
		{
			_selectingInCode = true;
			_list.SelectedIndex = index;
			_selectingInCode = false;
		}

		public CtrlScalableListViewItem GetSelectedItem()
		{
			return (CtrlScalableListViewItem)_list.SelectedItem;
		}

		public class CtrlScalableListViewItem
		{
			private readonly string _text;

			public CtrlScalableListViewItem(string text, EListBoxItemType itemType)
			{
				_text = text;
				ItemType = itemType;
			}

			public EListBoxItemType ItemType { get; }

			public override string ToString()
			{
				return _text;
			}
		}
	}
}
