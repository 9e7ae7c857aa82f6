/*
 * Lets the user edit a TResourceSettings in place: one list shows its groups, a second shows the
 * items of the checked group, and buttons add, edit, delete and reorder entries in either list.
 * Both lists are data-bound item panels, so every change is made to the bound collection first and
 * RefreshItems then rebuilds the buttons. A button's position in the panel equals its object's
 * index in the collection, and that link carries the lookups, moves and re-selections. Edits go
 * straight into the collections of the settings passed in, and any confirmed change sets Modified
 * for the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MultiLang;
using ElsaRix.Messages;
using DevComponents.DotNetBar;

namespace MIRITIA.Resources 
{
    public partial class FormCustomizeResources : ElsaRix.MIRITIAOfficeForm
    {
        /// <summary>
        /// The settings being edited; its Groups list is the group panel's data source and is
        /// changed directly by the group buttons.
        /// </summary>
        TResourceSettings m_resources;
        /// <summary>
        /// Set by every confirmed add, edit, delete or move, and never cleared after construction.
        /// </summary>
        bool m_Modified;

        /// <summary>
        /// InitializeComponent must run first so the panels exist, and m_resources must be stored
        /// before SetForm binds its groups.
        /// </summary>
        public FormCustomizeResources(TResourceSettings resources)
        {
            InitializeComponent();
            m_resources = resources;
            m_Modified = false;
            SetForm();
            this.Load += new EventHandler(FormCustomizeResources_Load);
        }

        public bool Modified
        {
            get { return m_Modified; }
        }

        /// <summary>
        /// At load, both labels take the style manager's base color in place of the black set in
        /// the designer.
        /// </summary>
        void FormCustomizeResources_Load(object sender, EventArgs e)
        {
            lblGroups.ForeColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
            lblResources.ForeColor = DevComponents.DotNetBar.StyleManager.MetroColorGeneratorParameters.BaseColor;
        }

        /// <summary>
        /// Groups are bound before the handlers are attached. The first group is checked in code
        /// and its click handler is called directly, so the resource list is filled when the form
        /// opens. A double-click on either list runs the same handler as its Edit button.
        /// </summary>
        void SetForm()
        {
            LoadGroups();
            itemPanelGroups.ItemClick += new EventHandler(itemPanelGroups_ItemClick);
            itemPanelGroups.ItemDoubleClick += new MouseEventHandler(btnEditGroup_Click);
            itemPanelGroups.SelectedIndexChanged += new EventHandler(itemPanelGroups_SelectedIndexChanged);
            if (itemPanelGroups.Items.Count > 0)
            {
                ((ButtonItem)itemPanelGroups.Items[0]).Checked = true;
                itemPanelGroups_ItemClick(itemPanelGroups.Items[0], EventArgs.Empty);
            }

            itemPanelResources.SelectedIndexChanged += new EventHandler(itemPanelResources_SelectedIndexChanged);
            itemPanelResources.ItemDoubleClick += new MouseEventHandler(btnEditResource_Click);
        }

        /// <summary>
        /// The four resource buttons depend only on whether anything is selected. Move Up and Move
        /// Down check their own bounds, so at the top or bottom they stay enabled but do nothing.
        /// </summary>
        void itemPanelResources_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool selected = itemPanelResources.SelectedItems.Count > 0;
            btnEditResource.Enabled = selected;
            btnDelResource.Enabled = selected;
            btnMoveUpRes.Enabled = selected;
            btnMoveDownRes.Enabled = selected;
        }

        /// <summary>
        /// Same rule as for resources: the group move handlers do their own bounds checks.
        /// </summary>
        void itemPanelGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool selected = itemPanelGroups.SelectedItems.Count > 0;
            btnEditGroup.Enabled = selected;
            btnDelGroup.Enabled = selected;
            btnMoveUpGroup.Enabled = selected;
            btnMoveDownGroup.Enabled = selected;
        }

        /// <summary>
        /// The data source and bindings are cleared before rebinding, so repeated calls never stack
        /// a second Caption binding. Each group gets a button built from the panel's template, with
        /// the group's Name as its caption.
        /// </summary>
        void LoadGroups()
        {
            itemPanelGroups.Items.Clear();

            itemPanelGroups.DataSource = null;
            itemPanelGroups.ItemTemplateBindings.Clear();
            itemPanelGroups.ItemTemplateBindings.Add(new BindingDef("Caption", "Name"));            
            itemPanelGroups.DataSource = m_resources.Groups;            

            itemPanelGroups.RefreshItems();
            itemPanelGroups.Invalidate();
        }

        /// <summary>
        /// Maps a button back to its group by position: its index in Items is the index into the
        /// bound BindingList. Returns null for a button not in the panel, or for an index past the
        /// list's end, e.g. index 3 with 3 groups.
        /// </summary>
        ResourceGroup GetGroup(BaseItem item)
        {
            int i = itemPanelGroups.Items.IndexOf(item);
            if (i < 0) return null;
            if (i >= ((BindingList<ResourceGroup>)itemPanelGroups.DataSource).Count) return null;
            return ((BindingList<ResourceGroup>)itemPanelGroups.DataSource)[i];
        }

        /// <summary>
        /// With several groups selected, only the first selected button counts.
        /// </summary>
        public ResourceGroup SelectedGroup
        {
            get
            {
                if (itemPanelGroups.SelectedItems.Count > 0)
                    return GetGroup(itemPanelGroups.SelectedItems[0]);
                return null;
            }
        }

        /// <summary>
        /// Each group click reloads the resource panel for whichever group is selected at that
        /// moment.
        /// </summary>
        void itemPanelGroups_ItemClick(object sender, EventArgs e)
        {
            LoadResources();
        }

        /// <summary>
        /// Checks or unchecks every group button at once.
        /// </summary>
        void SelectGroup(bool select)
        {
            for (int i = 0; i < itemPanelGroups.Items.Count; i++)
                ((ButtonItem)itemPanelGroups.Items[i]).Checked = select;
        }

        /// <summary>
        /// The new group is appended, so after the refresh its button is the last one. That button
        /// is checked, its resources are loaded and it is scrolled into view. The dialog is
        /// disposed whether or not it returned OK.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            FormEditGroup f = new FormEditGroup(true, null, m_resources);
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_resources.Groups.Add(f.Group);
                itemPanelGroups.RefreshItems();
                ((ButtonItem)itemPanelGroups.Items[itemPanelGroups.Items.Count - 1]).Checked = true;
                LoadResources();
                if (itemPanelGroups.Items.Count > 0)
                    itemPanelGroups.EnsureVisible(itemPanelGroups.Items[itemPanelGroups.Items.Count - 1]);
                m_Modified = true;
            }
            f.Dispose();
        }

        /// <summary>
        /// Also runs on a double-click. The rebuild recreates the buttons, so the edited group is
        /// found again by its index in the collection and its button is checked once more.
        /// </summary>
        private void btnEditGroup_Click(object sender, EventArgs e)
        {
            ResourceGroup group = SelectedGroup;

            if (group != null)
            {
                FormEditGroup f = new FormEditGroup(false, group, m_resources);
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_Modified = true;
                    itemPanelGroups.RefreshItems();
                    int i = m_resources.Groups.IndexOf(group);
                    if (i >= 0)
                        ((ButtonItem)itemPanelGroups.Items[i]).Checked = true;
                }
                f.Dispose();
            }
        }

        /// <summary>
        /// Removes every selected group after the user confirms. The index i is taken before any
        /// removal and points at the first selected group.
        /// </summary>
        private void btnDeleteGroup_Click(object sender, EventArgs e)
        {
            if (itemPanelGroups.SelectedItems.Count > 0)
            {
                if (Messages.MessageWarningYESNO(this, Localizer.ml_string(48, "Confirmar la eliminación del grupo seleccionado?")))
                {
                    ResourceGroup g;
                    int c = itemPanelGroups.SelectedItems.Count;
                    int i = m_resources.Groups.IndexOf(SelectedGroup);
                    List<ResourceGroup> sel = itemPanelGroups.SelectedItems.Cast<BaseItem>().Select(x => GetGroup(x)).ToList();

                    for (int k = 0; k < c; k++)
                    {
                        // The selected groups are all looked up before anything is removed. The
                        // count c was fixed before the loop started.
                        g = sel[k];
                        if (g != null)
                        {
                            m_Modified = true;
                            bool res = m_resources.Groups.Remove(g);
                        }
                    }

                    itemPanelGroups.RefreshItems();
                    // The button just above the first removed position is checked and its
                    // resources loaded, e.g. deleting index 2 checks index 1. When index 0 was
                    // removed, nothing is checked.
                    if ((i - 1) >= 0)
                    {
                        ((ButtonItem)itemPanelGroups.Items[i - 1]).Checked = true;
                        LoadResources();
                    }
                    itemPanelGroups.Invalidate();
                }
            }
        }

        /// <summary>
        /// The panel index equals the collection index, so swapping Groups[i] with Groups[i - 1]
        /// moves the group up. Checking index i - 1 after the refresh keeps the selection on the
        /// moved group. At index 0 nothing happens.
        /// </summary>
        private void btnMoveUpGroup_Click(object sender, EventArgs e)
        {
            if (itemPanelGroups.SelectedItems.Count > 0)
            {
                int i = itemPanelGroups.Items.IndexOf(itemPanelGroups.SelectedItems[0]);
                if (i > 0)
                {
                    m_Modified = true;
                    ResourceGroup o = m_resources.Groups[i - 1];
                    m_resources.Groups[i - 1] = m_resources.Groups[i];
                    m_resources.Groups[i] = o;
                    itemPanelGroups.RefreshItems();
                    ((ButtonItem)itemPanelGroups.Items[i - 1]).Checked = true;
                }
            }
        }

        /// <summary>
        /// This mirrors Move Up. The last group (index Count - 1) cannot move, e.g. with 4 groups,
        /// i = 3 leaves the list unchanged.
        /// </summary>
        private void btnMoveDownGroup_Click(object sender, EventArgs e)
        {
            if (itemPanelGroups.SelectedItems.Count > 0)
            {
                int i = itemPanelGroups.Items.IndexOf(itemPanelGroups.SelectedItems[0]);
                if (i < itemPanelGroups.Items.Count - 1)
                {
                    m_Modified = true;
                    ResourceGroup o = m_resources.Groups[i + 1];
                    m_resources.Groups[i + 1] = m_resources.Groups[i];
                    m_resources.Groups[i] = o;
                    itemPanelGroups.RefreshItems();
                    ((ButtonItem)itemPanelGroups.Items[i + 1]).Checked = true;
                }
            }
        }

        /// <summary>
        /// The panel is emptied even when no group is selected, so it stays blank. Otherwise the
        /// Caption and Image bindings are rebuilt and the group's Items list is bound. All resource
        /// buttons are disabled because the rebound list starts with no selection.
        /// </summary>
        void LoadResources()
        {
            ResourceGroup group = SelectedGroup;
            itemPanelResources.Items.Clear();
            if (group != null)
            {
                itemPanelResources.Items.Clear();
                itemPanelResources.DataSource = null;
                itemPanelResources.ItemTemplateBindings.Clear();
                itemPanelResources.ItemTemplateBindings.Add(new BindingDef("Caption", "Name"));
                itemPanelResources.ItemTemplateBindings.Add(new BindingDef("Image", "Image"));                
                itemPanelResources.DataSource = group.Items;
                itemPanelResources.RefreshItems();
                itemPanelResources.Invalidate();
                btnEditResource.Enabled = false;
                btnDelResource.Enabled = false;
                btnMoveUpRes.Enabled = false;
                btnMoveDownRes.Enabled = false;
            }
        }

        /// <summary>
        /// With several resources selected, only the first selected button counts.
        /// </summary>
        public ResourceItem SelectedResource
        {
            get
            {
                if (itemPanelResources.SelectedItems.Count > 0)
                    return GetResource(itemPanelResources.SelectedItems[0]);
                return null;
            }
        }

        /// <summary>
        /// Uses the same position mapping as GetGroup. The data source is cast to
        /// List&lt;ResourceItem&gt;, so a group's Items must be such a list for the lookup to
        /// succeed.
        /// </summary>
        ResourceItem GetResource(BaseItem item)
        {
            int i = itemPanelResources.Items.IndexOf(item);
            if (i < 0) return null;
            if (i >= ((List<ResourceItem>)itemPanelResources.DataSource).Count) return null;
            return ((List<ResourceItem>)itemPanelResources.DataSource)[i];
        }

        /// <summary>
        /// Does nothing without a selected group. The new resource is appended, then its button,
        /// the last one, is checked and scrolled into view.
        /// </summary>
        private void btnAddResource_Click(object sender, EventArgs e)
        {
            ResourceGroup g = SelectedGroup;
            
            if (g != null)
            {
                dlgEditResource f = new dlgEditResource(true, g, null);
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_Modified = true;
                    g.Items.Add(f.Resource);
                    itemPanelResources.RefreshItems();
                    ((ButtonItem)itemPanelResources.Items[itemPanelResources.Items.Count - 1]).Checked = true;
                    if (itemPanelResources.Items.Count > 0)
                        itemPanelResources.EnsureVisible(itemPanelResources.Items[itemPanelResources.Items.Count - 1]);
                }
                f.Dispose();
            }
        }

        /// <summary>
        /// Needs both a selected group and a selected resource. After the refresh, the resource's
        /// index in the group's list finds its rebuilt button so it can be checked again.
        /// </summary>
        private void btnEditResource_Click(object sender, EventArgs e)
        {
            ResourceGroup g = SelectedGroup;
            ResourceItem r = SelectedResource;

            if (g != null)
            {
                if (r != null)
                {
                    dlgEditResource f = new dlgEditResource(false, g, r);
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        m_Modified = true;
                        itemPanelResources.RefreshItems();
                        int i = g.Items.IndexOf(r);
                        if (i >= 0)
                            ((ButtonItem)itemPanelResources.Items[i]).Checked = true;
                    }
                    f.Dispose();
                }
            }
        }

        /// <summary>
        /// Removes all selected resources after confirmation. As with groups, the targets are
        /// resolved before any removal, and afterwards the button just above the first removed
        /// position is checked.
        /// </summary>
        private void btnDelResource_Click(object sender, EventArgs e)
        {
            if (itemPanelResources.SelectedItems.Count > 0)
            {
                ResourceGroup g = SelectedGroup;
                if (g != null && Messages.MessageWarningYESNO(this, Localizer.ml_string(49, "Confirmar la eliminación de los recursos seleccionados?")))
                {
                    ResourceItem r;
                    int c = itemPanelResources.SelectedItems.Count;
                    int i = g.Items.IndexOf(SelectedResource);
                    List<ResourceItem> sel = itemPanelResources.SelectedItems.Cast<BaseItem>().Select(x => GetResource(x)).ToList();

                    for (int k = 0; k < c; k++)
                    {
                        r = sel[k];
                        if (r != null)
                        {
                            m_Modified = true;
                            bool res = g.Items.Remove(r);
                        }
                    }

                    itemPanelResources.RefreshItems();
                    if ((i - 1) >= 0)
                    {
                        ((ButtonItem)itemPanelResources.Items[i - 1]).Checked = true;
                    }
                    itemPanelResources.Invalidate();                    
                }
            }
        }

        /// <summary>
        /// Swaps the first selected resource with the one above it in the group's list, then checks
        /// its new position. At index 0 nothing happens.
        /// </summary>
        private void btnMoveUpRes_Click(object sender, EventArgs e)
        {
            ResourceGroup group = SelectedGroup;
            if (group != null)
            {
                if (itemPanelResources.SelectedItems.Count > 0)
                {
                    int i = itemPanelResources.Items.IndexOf(itemPanelResources.SelectedItems[0]);
                    if (i > 0)
                    {
                        m_Modified = true;
                        ResourceItem o = group.Items[i - 1];
                        group.Items[i - 1] = group.Items[i];
                        group.Items[i] = o;
                        itemPanelResources.RefreshItems();
                        ((ButtonItem)itemPanelResources.Items[i - 1]).Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the first selected resource with the one below it in the group's list, then checks
        /// its new position. The last resource stays where it is.
        /// </summary>
        private void btnMoveDownRes_Click(object sender, EventArgs e)
        {
            ResourceGroup group = SelectedGroup;
            if (group != null)
            {
                if (itemPanelResources.SelectedItems.Count > 0)
                {
                    int i = itemPanelResources.Items.IndexOf(itemPanelResources.SelectedItems[0]);
                    if (i < itemPanelResources.Items.Count - 1)
                    {
                        m_Modified = true;
                        ResourceItem o = group.Items[i + 1];
                        group.Items[i + 1] = group.Items[i];
                        group.Items[i] = o;
                        itemPanelResources.RefreshItems();
                        ((ButtonItem)itemPanelResources.Items[i + 1]).Checked = true;
                    }
                }
            }
        }

        
    }
}
