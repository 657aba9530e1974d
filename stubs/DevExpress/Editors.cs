// Stand-in for the DevExpress editors, look-and-feel and appearance types that the forms use,
// built on plain Windows Forms with only the members the forms call. Look-and-feel styles and
// appearances are kept as plain values and change nothing: a renderer is not rebuilt.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { Default, True, False }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum FormatType { None, Numeric, DateTime, Custom }

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}

	/// <summary>
	/// Colours and alignment set here are only kept and never painted, unlike DevExpress, where
	/// appearances change how a control draws.
	/// </summary>
	public class AppearanceObject
	{
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
	}

	/// <summary>
	/// Format settings are only kept here, while DevExpress applies them to the displayed text.
	/// </summary>
	public class FormatInfo
	{
		public string FormatString { get; set; }
		public FormatType FormatType { get; set; }
	}
}

namespace DevExpress.Data
{
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	public class UserLookAndFeel
	{
		/// <summary>
		/// Setting Style restyles nothing here, unlike DevExpress, where the default look and feel
		/// changes every control that follows it.
		/// </summary>
		public LookAndFeelStyle Style { get; set; }
	}

	public class DefaultLookAndFeel : Component
	{
		public DefaultLookAndFeel(IContainer container)
		{
			container.Add(this);
		}

		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Combo }
	public enum TextEditStyles { Standard, DisableTextEditor }
	public enum BorderStyles { Default, NoBorder }

	public class EditorButton
	{
		public EditorButton(ButtonPredefines kind)
		{
			Kind = kind;
		}

		public ButtonPredefines Kind { get; private set; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RepositoryItemMemoEdit : RepositoryItem { }

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private readonly CheckBox owner;

		internal RepositoryItemCheckEdit(CheckBox owner)
		{
			this.owner = owner;
		}

		public string Caption
		{
			get { return owner.Text; }
			set { owner.Text = value; }
		}
	}

	public class RepositoryItemComboBox : RepositoryItem
	{
		private readonly ComboBox owner;

		internal RepositoryItemComboBox(ComboBox owner)
		{
			this.owner = owner;
		}

		public ComboBox.ObjectCollection Items
		{
			get { return owner.Items; }
		}

		/// <summary>
		/// Buttons added here are not shown, and the combo box keeps its one built-in arrow, unlike
		/// DevExpress, which draws the listed buttons.
		/// </summary>
		public List<EditorButton> Buttons { get; } = new List<EditorButton>();

		public TextEditStyles TextEditStyle
		{
			get { return owner.DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard; }
			set { owner.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}
	}
}

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, Horizontal, Vertical, None }

	public class XtraForm : Form { }

	public class SimpleButton : Button { }

	public class LabelControl : Label
	{
		private LabelAutoSizeMode autoSizeMode;

		public LabelControl()
		{
			AutoSize = true;
		}

		/// <summary>
		/// Vertical keeps the width and grows the height to the wrapped text.
		/// </summary>
		public LabelAutoSizeMode AutoSizeMode
		{
			get { return autoSizeMode; }
			set
			{
				autoSizeMode = value;
				AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (autoSizeMode == LabelAutoSizeMode.Vertical)
				Height = GetPreferredSize(new Size(Width, 0)).Height;
		}
	}

	public class CheckEdit : CheckBox
	{
		public CheckEdit()
		{
			Properties = new RepositoryItemCheckEdit(this);
		}

		public RepositoryItemCheckEdit Properties { get; private set; }

		public object EditValue
		{
			get { return Checked; }
			set { Checked = (bool)value; }
		}
	}

	public class ComboBoxEdit : ComboBox
	{
		public ComboBoxEdit()
		{
			Properties = new RepositoryItemComboBox(this);
		}

		public RepositoryItemComboBox Properties { get; private set; }

		public object EditValue
		{
			get { return SelectedItem; }
			set { SelectedItem = value; }
		}
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public new BorderStyles BorderStyle { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class SplitGroupPanel : PanelControl
	{
		/// <summary>
		/// MinSize is only kept and does not stop the splitter, unlike DevExpress, where it bounds
		/// the panel's size.
		/// </summary>
		public int MinSize { get; set; }
	}

	/// <summary>
	/// A SplitContainer whose two panels each hold a docked SplitGroupPanel.
	/// </summary>
	public class SplitContainerControl : SplitContainer
	{
		public SplitContainerControl()
		{
			Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
			Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
			base.Panel1.Controls.Add(Panel1);
			base.Panel2.Controls.Add(Panel2);
		}

		public new SplitGroupPanel Panel1 { get; private set; }
		public new SplitGroupPanel Panel2 { get; private set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public AutoSizeMode AutoSizeMode { get; set; }

		/// <summary>
		/// True puts the panels side by side.
		/// </summary>
		public bool Horizontal
		{
			get { return Orientation == Orientation.Vertical; }
			set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
		}

		public int SplitterPosition
		{
			get { return SplitterDistance; }
			set { SplitterDistance = value; }
		}
	}
}
