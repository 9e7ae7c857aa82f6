/*
 * Shows the instrument profiles held in MainForm.InstrumentSettings.Profiles as a vertical list of
 * image-and-text buttons, and lets the user add, edit and delete them. LoadProfiles rebinds the
 * list to that shared collection after every change, so the buttons keep the list's order.
 * GetProfile relies on that order to map a button back to its profile. Clicking a button opens
 * dlgEditProfileTPS for that profile, unless the form is in delete mode, where clicks toggle
 * checks instead; btnEdit enters that mode and CancelEdit leaves it. Every change sets the shared
 * Modified flag, and the profiles are saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElsaRix;
using ElsaRix.Messages;
using ValbeRel.Misc;
namespace ValbeRel.Document.TPS
{
	public class FormInstrumentProfiles : MIRITIAOfficeForm
	{
		private IContainer components;
		private PanelEx pnlButton;
		private ButtonX btnAdd;
		private ButtonItem buttonItem1;
		private PanelEx panelEx2;
		private ItemPanel itemPanelProfiles;
		private ButtonItem buttonItem2;
		private ButtonX btnEdit;
		private ButtonX btnCancel;
		private ButtonX btnUnselectAll;
		private ButtonX btnSelectAll;
		private ButtonX btnDelete;
		private ButtonX btnClose;
		/// <summary>
		/// When false, the whole button panel is hidden, so only viewing and the click-to-edit path
		/// remain available.
		/// </summary>
		private bool m_customize;
		/// <summary>
		/// True while in delete mode; it changes how item clicks are handled and which images the
		/// items show.
		/// </summary>
		private bool bDeleting;
		public FormInstrumentProfiles(bool customize)
		{
			this.InitializeComponent();
			this.m_customize = customize;
			this.bDeleting = false;
			this.SetForm();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormInstrumentProfiles));
			this.pnlButton = new PanelEx();
			this.btnClose = new ButtonX();
			this.btnDelete = new ButtonX();
			this.btnUnselectAll = new ButtonX();
			this.btnSelectAll = new ButtonX();
			this.btnCancel = new ButtonX();
			this.btnEdit = new ButtonX();
			this.btnAdd = new ButtonX();
			this.buttonItem1 = new ButtonItem();
			this.panelEx2 = new PanelEx();
			this.itemPanelProfiles = new ItemPanel();
			this.buttonItem2 = new ButtonItem();
			this.pnlButton.SuspendLayout();
			this.panelEx2.SuspendLayout();
			base.SuspendLayout();
			this.pnlButton.CanvasColor = SystemColors.Control;
			this.pnlButton.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.pnlButton.Controls.Add(this.btnClose);
			this.pnlButton.Controls.Add(this.btnDelete);
			this.pnlButton.Controls.Add(this.btnUnselectAll);
			this.pnlButton.Controls.Add(this.btnSelectAll);
			this.pnlButton.Controls.Add(this.btnCancel);
			this.pnlButton.Controls.Add(this.btnEdit);
			this.pnlButton.Controls.Add(this.btnAdd);
			resources.ApplyResources(this.pnlButton, "pnlButton");
			this.pnlButton.Name = "pnlButton";
			this.pnlButton.Style.Alignment = StringAlignment.Center;
			this.pnlButton.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.pnlButton.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.pnlButton.Style.GradientAngle = 90;
			this.btnClose.AccessibleRole = AccessibleRole.PushButton;
			this.btnClose.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnClose.DialogResult = DialogResult.OK;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnDelete.AccessibleRole = AccessibleRole.PushButton;
			this.btnDelete.ColorTable = eButtonColor.OrangeWithBackground;
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnUnselectAll.AccessibleRole = AccessibleRole.PushButton;
			this.btnUnselectAll.ColorTable = eButtonColor.OrangeWithBackground;
			resources.ApplyResources(this.btnUnselectAll, "btnUnselectAll");
			this.btnUnselectAll.Name = "btnUnselectAll";
			this.btnUnselectAll.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnUnselectAll.Click += new EventHandler(this.btnUnselectAll_Click);
			this.btnSelectAll.AccessibleRole = AccessibleRole.PushButton;
			this.btnSelectAll.ColorTable = eButtonColor.OrangeWithBackground;
			resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
			this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
			this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnEdit.AccessibleRole = AccessibleRole.PushButton;
			this.btnEdit.ColorTable = eButtonColor.OrangeWithBackground;
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			this.btnAdd.AccessibleRole = AccessibleRole.PushButton;
			this.btnAdd.ColorTable = eButtonColor.OrangeWithBackground;
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.buttonItem1.ButtonStyle = eButtonStyle.ImageAndText;
			this.buttonItem1.FixedSize = new Size(0, 40);
			this.buttonItem1.GlobalItem = false;
			this.buttonItem1.ImagePaddingHorizontal = 16;
			this.buttonItem1.ImagePaddingVertical = 20;
			this.buttonItem1.Name = "buttonItem1";
			this.buttonItem1.OptionGroup = "list";
			this.panelEx2.CanvasColor = SystemColors.Control;
			this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx2.Controls.Add(this.itemPanelProfiles);
			resources.ApplyResources(this.panelEx2, "panelEx2");
			this.panelEx2.Name = "panelEx2";
			this.panelEx2.Style.Alignment = StringAlignment.Center;
			this.panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx2.Style.Border = eBorderType.SingleLine;
			this.panelEx2.Style.BorderColor.Color = Color.FromArgb(159, 159, 159);
			this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx2.Style.GradientAngle = 90;
			resources.ApplyResources(this.itemPanelProfiles, "itemPanelProfiles");
			this.itemPanelProfiles.BackColor = Color.FromArgb(230, 230, 230);
			this.itemPanelProfiles.BackgroundStyle.BorderColor = Color.Transparent;
			this.itemPanelProfiles.BackgroundStyle.Class = "ItemPanel";
			this.itemPanelProfiles.BackgroundStyle.CornerType = eCornerType.Square;
			this.itemPanelProfiles.ContainerControlProcessDialogKey = true;
			this.itemPanelProfiles.ForeColor = Color.Black;
			this.itemPanelProfiles.ItemTemplate = this.buttonItem2;
			this.itemPanelProfiles.LayoutOrientation = eOrientation.Vertical;
			this.itemPanelProfiles.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.itemPanelProfiles.Name = "itemPanelProfiles";
			this.itemPanelProfiles.ItemClick += new EventHandler(this.itemPanelProfiles_ItemClick);
			this.itemPanelProfiles.SelectedIndexChanged += new EventHandler(this.itemPanelProfiles_SelectedIndexChanged);
			this.buttonItem2.ButtonStyle = eButtonStyle.ImageAndText;
			this.buttonItem2.FixedSize = new Size(0, 50);
			this.buttonItem2.GlobalItem = false;
			this.buttonItem2.ImagePaddingHorizontal = 16;
			this.buttonItem2.ImagePaddingVertical = 20;
			this.buttonItem2.Name = "buttonItem2";
			this.buttonItem2.OptionGroup = "list";
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.btnClose;
			base.Controls.Add(this.panelEx2);
			base.Controls.Add(this.pnlButton);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormInstrumentProfiles";
			base.TitleText = "Instrument Settings";
			base.FormClosed += new FormClosedEventHandler(this.FormInstrumentProfiles_FormClosed);
			base.KeyDown += new KeyEventHandler(this.FormInstrumentProfiles_KeyDown);
			this.pnlButton.ResumeLayout(false);
			this.panelEx2.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		private void SetForm()
		{
			this.pnlButton.Visible = this.m_customize;
			this.LoadProfiles();
		}
		private void FormInstrumentProfiles_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				base.DialogResult = DialogResult.Cancel;
				base.Close();
			}
		}
		/// <summary>
		/// Rebuilds every button from the item template and the shared profile list, binding each
		/// profile's Name and Image to the button's Text and Image. Template changes made in
		/// btnEdit_Click and CancelEdit only take effect through this rebuild.
		/// </summary>
		private void LoadProfiles()
		{
			this.itemPanelProfiles.Items.Clear();
			this.itemPanelProfiles.DataSource = null;
			this.itemPanelProfiles.ItemTemplateBindings.Clear();
			this.itemPanelProfiles.ItemTemplateBindings.Add(new BindingDef("Text", "Name"));
			this.itemPanelProfiles.ItemTemplateBindings.Add(new BindingDef("Image", "Image"));
			this.itemPanelProfiles.DataSource = MainForm.InstrumentSettings.Profiles;
			this.itemPanelProfiles.RefreshItems();
			this.itemPanelProfiles.Invalidate();
			this.PanelProfiles_DrawImageCell(false);
		}
		private void btnAdd_Click(object sender, EventArgs e)
		{
			dlgEditProfileTPS dlg = new dlgEditProfileTPS(true, null);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// On OK the dialog's TPSProfile is appended to the shared list before the panel is
				// rebuilt.
				MainForm.InstrumentSettings.Profiles.Add(dlg.TPSProfile);
				MainForm.InstrumentSettings.Modified = true;
				this.LoadProfiles();
			}
			dlg.Dispose();
		}
		private void itemPanelProfiles_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		private void itemPanelProfiles_ItemClick(object sender, EventArgs e)
		{
			ButtonItem item = sender as ButtonItem;
			if (item != null)
			{
				int index = this.itemPanelProfiles.Items.IndexOf(item);
				// In delete mode AutoCheckOnClick has already toggled the clicked item's Checked
				// state, so only the icons are redrawn.
				if (this.bDeleting)
				{
					this.PanelProfiles_DrawImageCell(false);
					return;
				}
				if (index != -1)
				{
					// The item's index is used directly as the index into the shared profile list,
					// which holds because LoadProfiles binds them in the same order. Nothing is
					// stored back here, so on OK the form only flags Modified and reloads.
					dlgEditProfileTPS dlg = new dlgEditProfileTPS(false, MainForm.InstrumentSettings.Profiles[index]);
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						MainForm.InstrumentSettings.Modified = true;
						this.LoadProfiles();
					}
					dlg.Dispose();
				}
			}
		}
		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (!this.bDeleting)
			{
				((ButtonItem)this.itemPanelProfiles.ItemTemplate).AutoCheckOnClick = true;
				((ButtonItem)this.itemPanelProfiles.ItemTemplate).OptionGroup = "";
				this.bDeleting = true;
				this.LoadProfiles();
				this.SelectProfile(false);
				this.btnCancel.Visible = true;
				this.btnAdd.Visible = false;
				this.btnEdit.Visible = false;
				this.btnSelectAll.Visible = true;
				this.btnUnselectAll.Visible = true;
				this.btnDelete.Visible = true;
				this.btnClose.Visible = false;
			}
		}
		/// <summary>
		/// Leaves delete mode by restoring the "list" option group and swapping the buttons back.
		/// It optionally rebuilds the items and then clears every check.
		/// </summary>
		private void CancelEdit(bool reload)
		{
			((ButtonItem)this.itemPanelProfiles.ItemTemplate).AutoCheckOnClick = true;
			((ButtonItem)this.itemPanelProfiles.ItemTemplate).OptionGroup = "list";
			this.bDeleting = false;
			this.btnCancel.Visible = false;
			this.btnAdd.Visible = true;
			this.btnEdit.Visible = true;
			this.btnSelectAll.Visible = false;
			this.btnUnselectAll.Visible = false;
			this.btnDelete.Visible = false;
			this.btnClose.Visible = true;
			if (reload)
			{
				this.LoadProfiles();
			}
			this.SelectProfile(false);
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.CancelEdit(true);
		}
		private void SelectProfile(bool select)
		{
			for (int i = 0; i < this.itemPanelProfiles.Items.Count; i++)
			{
				((ButtonItem)this.itemPanelProfiles.Items[i]).Checked = select;
			}
			this.PanelProfiles_DrawImageCell(false);
		}
		/// <summary>
		/// In delete mode each checked item shows delete32 and each unchecked one shows
		/// Emptycheck32. Outside delete mode, images are reset from the profiles only when
		/// forceImage is true; with false nothing changes and the bound images stay.
		/// </summary>
		private void PanelProfiles_DrawImageCell(bool forceImage)
		{
			if (this.bDeleting)
			{
				for (int i = 0; i < this.itemPanelProfiles.Items.Count; i++)
				{
					if (((ButtonItem)this.itemPanelProfiles.Items[i]).Checked)
					{
						((ButtonItem)this.itemPanelProfiles.Items[i]).Image = Properties.Resources.delete32;
					}
					else
					{
						((ButtonItem)this.itemPanelProfiles.Items[i]).Image = Properties.Resources.Emptycheck32;
					}
				}
				return;
			}
			if (forceImage)
			{
				for (int j = 0; j < this.itemPanelProfiles.Items.Count; j++)
				{
					InstrumentProfile profile = this.GetProfile(this.itemPanelProfiles.Items[j]);
					if (profile != null)
					{
						((ButtonItem)this.itemPanelProfiles.Items[j]).Image = profile.Image;
					}
				}
			}
		}
		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			this.SelectProfile(true);
		}
		private void btnUnselectAll_Click(object sender, EventArgs e)
		{
			this.SelectProfile(false);
		}
		/// <summary>
		/// Returns null when the item is not in the panel or its index is past the end of the bound
		/// list. It assumes DataSource is a List&lt;InstrumentProfile&gt;.
		/// </summary>
		private InstrumentProfile GetProfile(BaseItem item)
		{
			int index = this.itemPanelProfiles.Items.IndexOf(item);
			if (index >= 0 && index < ((List<InstrumentProfile>)this.itemPanelProfiles.DataSource).Count)
			{
				return ((List<InstrumentProfile>)this.itemPanelProfiles.DataSource)[index];
			}
			return null;
		}
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.bDeleting)
			{
				if (this.itemPanelProfiles.SelectedItems.Count > 0)
				{
					if (Messages.MessageWarningYESNO(MultiLang.ml.ml_string(915, "Delete Instrument Settings?")))
					{
						// The count is taken up front because removing items shrinks
						// SelectedItems. Each pass then takes element 0, the next selected item
						// after the previous removal; for example, with 3 items selected there are
						// three passes, all on index 0.
						int count = this.itemPanelProfiles.SelectedItems.Count;
						for (int i = 0; i < count; i++)
						{
							InstrumentProfile profile = this.GetProfile(this.itemPanelProfiles.SelectedItems[0]);
							if (profile != null)
							{
								MainForm.InstrumentSettings.Profiles.Remove(profile);
								this.itemPanelProfiles.Items.Remove(this.itemPanelProfiles.SelectedItems[0]);
							}
						}
						this.itemPanelProfiles.RefreshItems();
						this.itemPanelProfiles.Invalidate();
						MainForm.InstrumentSettings.Modified = true;
					}
				}
				// Delete mode is left whether or not anything was confirmed or deleted.
				this.CancelEdit(true);
			}
		}
		private void FormInstrumentProfiles_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Saving happens only here, once per close, however many edits have set Modified.
			if (MainForm.InstrumentSettings.Modified)
			{
				MainForm.InstrumentSettings.SaveInstrumentProfiles();
			}
		}
	}
}
