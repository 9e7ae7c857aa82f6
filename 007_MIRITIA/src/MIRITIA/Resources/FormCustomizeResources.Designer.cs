namespace MIRITIA.Resources
{
    partial class FormCustomizeResources
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomizeResources));
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.pnlResources = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelResources = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnAddResource = new DevComponents.DotNetBar.ButtonItem();
            this.btnEditResource = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelResource = new DevComponents.DotNetBar.ButtonItem();
            this.btnMoveUpRes = new DevComponents.DotNetBar.ButtonItem();
            this.btnMoveDownRes = new DevComponents.DotNetBar.ButtonItem();
            this.lblResources = new DevComponents.DotNetBar.LabelX();
            this.itemPanelGroups = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.pnlGroups = new DevComponents.DotNetBar.PanelEx();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.btnAddGroup = new DevComponents.DotNetBar.ButtonItem();
            this.btnEditGroup = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelGroup = new DevComponents.DotNetBar.ButtonItem();
            this.btnMoveUpGroup = new DevComponents.DotNetBar.ButtonItem();
            this.btnMoveDownGroup = new DevComponents.DotNetBar.ButtonItem();
            this.lblGroups = new DevComponents.DotNetBar.LabelX();
            this.pnlResources.SuspendLayout();
            this.itemPanel2.SuspendLayout();
            this.pnlGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonItem1
            // 
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.FixedSize = new System.Drawing.Size(0, 50);
            this.buttonItem1.GlobalItem = false;
            this.buttonItem1.ImagePaddingHorizontal = 16;
            this.buttonItem1.ImagePaddingVertical = 20;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.OptionGroup = "lo";
            // 
            // pnlResources
            // 
            this.pnlResources.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlResources.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlResources.Controls.Add(this.itemPanelResources);
            this.pnlResources.Controls.Add(this.itemPanel2);
            this.pnlResources.Controls.Add(this.lblResources);
            resources.ApplyResources(this.pnlResources, "pnlResources");
            this.pnlResources.Name = "pnlResources";
            this.pnlResources.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlResources.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlResources.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlResources.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlResources.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.pnlResources.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlResources.Style.GradientAngle = 90;
            // 
            // itemPanelResources
            // 
            resources.ApplyResources(this.itemPanelResources, "itemPanelResources");
            // 
            // 
            // 
            this.itemPanelResources.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Transparent;
            this.itemPanelResources.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelResources.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelResources.BackgroundStyle.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.itemPanelResources.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanelResources.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelResources.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanelResources.BackgroundStyle.Class = "ItemPanelMenuBackground";
            this.itemPanelResources.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelResources.ContainerControlProcessDialogKey = true;
            this.itemPanelResources.ForeColor = System.Drawing.Color.Black;
            this.itemPanelResources.ItemTemplate = this.buttonItem6;
            this.itemPanelResources.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelResources.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAAAD75DD7A9";
            this.itemPanelResources.Name = "itemPanelResources";
            this.itemPanelResources.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // buttonItem6
            // 
            this.buttonItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem6.FixedSize = new System.Drawing.Size(0, 40);
            this.buttonItem6.GlobalItem = false;
            this.buttonItem6.ImagePaddingHorizontal = 16;
            this.buttonItem6.ImagePaddingVertical = 20;
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.OptionGroup = "lo";
            // 
            // itemPanel2
            // 
            // 
            // 
            // 
            this.itemPanel2.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanel2.BackgroundStyle.Class = "ItemPanelMenuBackground";
            this.itemPanel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel2.ContainerControlProcessDialogKey = true;
            this.itemPanel2.Controls.Add(this.btnClose);
            resources.ApplyResources(this.itemPanel2, "itemPanel2");
            this.itemPanel2.ForeColor = System.Drawing.Color.Black;
            this.itemPanel2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAddResource,
            this.btnEditResource,
            this.btnDelResource,
            this.btnMoveUpRes,
            this.btnMoveDownRes});
            this.itemPanel2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAAAD75DD7A9";
            this.itemPanel2.Name = "itemPanel2";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // btnAddResource
            // 
            this.btnAddResource.Image = ((System.Drawing.Image)(resources.GetObject("btnAddResource.Image")));
            this.btnAddResource.Name = "btnAddResource";
            resources.ApplyResources(this.btnAddResource, "btnAddResource");
            this.btnAddResource.Click += new System.EventHandler(this.btnAddResource_Click);
            // 
            // btnEditResource
            // 
            this.btnEditResource.Enabled = false;
            this.btnEditResource.Image = ((System.Drawing.Image)(resources.GetObject("btnEditResource.Image")));
            this.btnEditResource.Name = "btnEditResource";
            resources.ApplyResources(this.btnEditResource, "btnEditResource");
            this.btnEditResource.Click += new System.EventHandler(this.btnEditResource_Click);
            // 
            // btnDelResource
            // 
            this.btnDelResource.Enabled = false;
            this.btnDelResource.Image = global::TorreVel.Properties.Resources.delete32;
            this.btnDelResource.Name = "btnDelResource";
            resources.ApplyResources(this.btnDelResource, "btnDelResource");
            this.btnDelResource.Click += new System.EventHandler(this.btnDelResource_Click);
            // 
            // btnMoveUpRes
            // 
            this.btnMoveUpRes.Enabled = false;
            this.btnMoveUpRes.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUpRes.Image")));
            this.btnMoveUpRes.Name = "btnMoveUpRes";
            resources.ApplyResources(this.btnMoveUpRes, "btnMoveUpRes");
            this.btnMoveUpRes.Click += new System.EventHandler(this.btnMoveUpRes_Click);
            // 
            // btnMoveDownRes
            // 
            this.btnMoveDownRes.Enabled = false;
            this.btnMoveDownRes.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDownRes.Image")));
            this.btnMoveDownRes.Name = "btnMoveDownRes";
            resources.ApplyResources(this.btnMoveDownRes, "btnMoveDownRes");
            this.btnMoveDownRes.Click += new System.EventHandler(this.btnMoveDownRes_Click);
            // 
            // lblResources
            // 
            this.lblResources.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblResources, "lblResources");
            // 
            // 
            // 
            this.lblResources.ForeColor = System.Drawing.Color.Black;
            this.lblResources.Name = "lblResources";
            this.lblResources.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // itemPanelGroups
            // 
            resources.ApplyResources(this.itemPanelGroups, "itemPanelGroups");
            // 
            // 
            // 
            this.itemPanelGroups.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelGroups.BackgroundStyle.Class = "ItemPanelMenuBackground";
            this.itemPanelGroups.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelGroups.ContainerControlProcessDialogKey = true;
            this.itemPanelGroups.ForeColor = System.Drawing.Color.Black;
            this.itemPanelGroups.ItemTemplate = this.buttonItem5;
            this.itemPanelGroups.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelGroups.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAAAD75DD7A9";
            this.itemPanelGroups.Name = "itemPanelGroups";
            this.itemPanelGroups.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // buttonItem5
            // 
            this.buttonItem5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem5.FixedSize = new System.Drawing.Size(0, 40);
            this.buttonItem5.GlobalItem = false;
            this.buttonItem5.ImagePaddingHorizontal = 16;
            this.buttonItem5.ImagePaddingVertical = 20;
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.OptionGroup = "lo";
            // 
            // pnlGroups
            // 
            this.pnlGroups.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlGroups.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlGroups.Controls.Add(this.itemPanelGroups);
            this.pnlGroups.Controls.Add(this.itemPanel1);
            this.pnlGroups.Controls.Add(this.lblGroups);
            resources.ApplyResources(this.pnlGroups, "pnlGroups");
            this.pnlGroups.Name = "pnlGroups";
            this.pnlGroups.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlGroups.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            this.pnlGroups.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlGroups.Style.GradientAngle = 90;
            // 
            // itemPanel1
            // 
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanel1.BackgroundStyle.Class = "ItemPanelMenuBackground";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.itemPanel1, "itemPanel1");
            this.itemPanel1.ForeColor = System.Drawing.Color.Black;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAddGroup,
            this.btnEditGroup,
            this.btnDelGroup,
            this.btnMoveUpGroup,
            this.btnMoveDownGroup});
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAAAD75DD7A9";
            this.itemPanel1.Name = "itemPanel1";
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnAddGroup.Image")));
            this.btnAddGroup.Name = "btnAddGroup";
            resources.ApplyResources(this.btnAddGroup, "btnAddGroup");
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnEditGroup
            // 
            this.btnEditGroup.Enabled = false;
            this.btnEditGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnEditGroup.Image")));
            this.btnEditGroup.Name = "btnEditGroup";
            resources.ApplyResources(this.btnEditGroup, "btnEditGroup");
            this.btnEditGroup.Click += new System.EventHandler(this.btnEditGroup_Click);
            // 
            // btnDelGroup
            // 
            this.btnDelGroup.Enabled = false;
            this.btnDelGroup.Image = global::TorreVel.Properties.Resources.delete32;
            this.btnDelGroup.Name = "btnDelGroup";
            resources.ApplyResources(this.btnDelGroup, "btnDelGroup");
            this.btnDelGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            // 
            // btnMoveUpGroup
            // 
            this.btnMoveUpGroup.BeginGroup = true;
            this.btnMoveUpGroup.Enabled = false;
            this.btnMoveUpGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUpGroup.Image")));
            this.btnMoveUpGroup.Name = "btnMoveUpGroup";
            resources.ApplyResources(this.btnMoveUpGroup, "btnMoveUpGroup");
            this.btnMoveUpGroup.Click += new System.EventHandler(this.btnMoveUpGroup_Click);
            // 
            // btnMoveDownGroup
            // 
            this.btnMoveDownGroup.Enabled = false;
            this.btnMoveDownGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDownGroup.Image")));
            this.btnMoveDownGroup.Name = "btnMoveDownGroup";
            resources.ApplyResources(this.btnMoveDownGroup, "btnMoveDownGroup");
            this.btnMoveDownGroup.Click += new System.EventHandler(this.btnMoveDownGroup_Click);
            // 
            // lblGroups
            // 
            this.lblGroups.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblGroups, "lblGroups");
            // 
            // 
            // 
            this.lblGroups.ForeColor = System.Drawing.Color.Black;
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // FormCustomizeResources
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.pnlResources);
            this.Controls.Add(this.pnlGroups);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCustomizeResources";
            this.ShowIcon = false;
            this.TitleText = "CustomizeResources";
            this.pnlResources.ResumeLayout(false);
            this.itemPanel2.ResumeLayout(false);
            this.pnlGroups.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.PanelEx pnlResources;
        private DevComponents.DotNetBar.ItemPanel itemPanelResources;
        private DevComponents.DotNetBar.ItemPanel itemPanelGroups;
        private DevComponents.DotNetBar.PanelEx pnlGroups;
        private DevComponents.DotNetBar.ButtonItem btnAddGroup;
        private DevComponents.DotNetBar.ButtonItem btnEditGroup;
        private DevComponents.DotNetBar.ButtonItem btnDelGroup;
        private DevComponents.DotNetBar.LabelX lblResources;
        private DevComponents.DotNetBar.LabelX lblGroups;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem btnAddResource;
        private DevComponents.DotNetBar.ButtonItem btnEditResource;
        private DevComponents.DotNetBar.ButtonItem btnDelResource;
        private DevComponents.DotNetBar.ButtonItem btnMoveUpGroup;
        private DevComponents.DotNetBar.ButtonItem btnMoveDownGroup;
        private DevComponents.DotNetBar.ButtonItem btnMoveUpRes;
        private DevComponents.DotNetBar.ButtonItem btnMoveDownRes;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ItemPanel itemPanel2;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
