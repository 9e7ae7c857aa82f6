/*
 * Modal dialog for DXF export options. The constructor loads the current values from
 * MainForm.ApplicationSettings into three on/off switches. Two switches pick how points are
 * exported and are kept opposite to each other by a shared ValueChanged handler. The third switch
 * sets whether objects are selected. Pressing OK copies the switches back into the global
 * settings, and the button's DialogResult closes the form. Cancel leaves the settings untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VectorDraw.Professional.vdObjects;

namespace ValbeRel.Document.ImportExport
{
	public class DialogExportDXF : DevComponents.DotNetBar.Metro.MetroForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.Controls.GroupPanel pnlTopoPoints;
		private DevComponents.DotNetBar.Controls.GroupPanel pnlOptions;
		private DevComponents.DotNetBar.LabelX lblPointsAsBlocks;
		private MIRITIA.Components.OnOffButton cbPointsAsBlocks;
		private DevComponents.DotNetBar.LabelX lblPointsAsDraw;
		private MIRITIA.Components.OnOffButton cbPointsAsDraw;
		private DevComponents.DotNetBar.LabelX lblSelectObjects;
		private MIRITIA.Components.OnOffButton cbSelectObjects;

		/// <summary>
		/// Re-entry guard for the handler. When the handler sets the other switch, that switch
		/// raises ValueChanged again, and the guard stops the second call from running.
		/// </summary>
		private bool m_bChangingValue;

		public DialogExportDXF()
		{
			InitializeComponent();

			// Loading dei parametri
			m_bChangingValue = false;

			// If ExportPointsMode is neither AsBlocks nor AsDrawing, both switches start off.
			cbPointsAsBlocks.Value = MainForm.ApplicationSettings.DXFExportOptions.ExportPointsMode == Misc.DXFOutPointsMode.AsBlocks;
			cbPointsAsDraw.Value = MainForm.ApplicationSettings.DXFExportOptions.ExportPointsMode == Misc.DXFOutPointsMode.AsDrawing;

			cbSelectObjects.Value = MainForm.ApplicationSettings.DXFExportOptions.SelectObjects;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogExportDXF));
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.pnlTopoPoints = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblPointsAsDraw = new DevComponents.DotNetBar.LabelX();
			this.cbPointsAsDraw = new MIRITIA.Components.OnOffButton();
			this.lblPointsAsBlocks = new DevComponents.DotNetBar.LabelX();
			this.cbPointsAsBlocks = new MIRITIA.Components.OnOffButton();
			this.pnlOptions = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblSelectObjects = new DevComponents.DotNetBar.LabelX();
			this.cbSelectObjects = new MIRITIA.Components.OnOffButton();
			this.pnlTopoPoints.SuspendLayout();
			this.pnlOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// pnlTopoPoints
			// 
			this.pnlTopoPoints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlTopoPoints.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlTopoPoints.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlTopoPoints.Controls.Add(this.lblPointsAsDraw);
			this.pnlTopoPoints.Controls.Add(this.cbPointsAsDraw);
			this.pnlTopoPoints.Controls.Add(this.lblPointsAsBlocks);
			this.pnlTopoPoints.Controls.Add(this.cbPointsAsBlocks);
			resources.ApplyResources(this.pnlTopoPoints, "pnlTopoPoints");
			this.pnlTopoPoints.Name = "pnlTopoPoints";
			this.pnlTopoPoints.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlTopoPoints.Style.BackColorGradientAngle = 90;
			this.pnlTopoPoints.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlTopoPoints.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTopoPoints.Style.BorderBottomWidth = 1;
			this.pnlTopoPoints.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlTopoPoints.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTopoPoints.Style.BorderLeftWidth = 1;
			this.pnlTopoPoints.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTopoPoints.Style.BorderRightWidth = 1;
			this.pnlTopoPoints.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTopoPoints.Style.BorderTopWidth = 1;
			this.pnlTopoPoints.Style.CornerDiameter = 4;
			this.pnlTopoPoints.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlTopoPoints.Style.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlTopoPoints.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlTopoPoints.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.pnlTopoPoints.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlTopoPoints.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// lblPointsAsDraw
			// 
			this.lblPointsAsDraw.BackColor = System.Drawing.Color.Transparent;
			this.lblPointsAsDraw.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPointsAsDraw.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lblPointsAsDraw, "lblPointsAsDraw");
			this.lblPointsAsDraw.Name = "lblPointsAsDraw";
			// 
			// cbPointsAsDraw
			// 
			this.cbPointsAsDraw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.cbPointsAsDraw.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cbPointsAsDraw.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.cbPointsAsDraw, "cbPointsAsDraw");
			this.cbPointsAsDraw.Name = "cbPointsAsDraw";
			this.cbPointsAsDraw.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbPointsAsDraw.ValueChanged += new System.EventHandler(this.cbPointsAsBlocks_ValueChanged);
			// 
			// lblPointsAsBlocks
			// 
			this.lblPointsAsBlocks.BackColor = System.Drawing.Color.Transparent;
			this.lblPointsAsBlocks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPointsAsBlocks.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lblPointsAsBlocks, "lblPointsAsBlocks");
			this.lblPointsAsBlocks.Name = "lblPointsAsBlocks";
			// 
			// cbPointsAsBlocks
			// 
			this.cbPointsAsBlocks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.cbPointsAsBlocks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cbPointsAsBlocks.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.cbPointsAsBlocks, "cbPointsAsBlocks");
			this.cbPointsAsBlocks.Name = "cbPointsAsBlocks";
			this.cbPointsAsBlocks.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cbPointsAsBlocks.Value = true;
			this.cbPointsAsBlocks.ValueChanged += new System.EventHandler(this.cbPointsAsBlocks_ValueChanged);
			// 
			// pnlOptions
			// 
			this.pnlOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlOptions.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlOptions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlOptions.Controls.Add(this.lblSelectObjects);
			this.pnlOptions.Controls.Add(this.cbSelectObjects);
			resources.ApplyResources(this.pnlOptions, "pnlOptions");
			this.pnlOptions.Name = "pnlOptions";
			this.pnlOptions.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlOptions.Style.BackColorGradientAngle = 90;
			this.pnlOptions.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlOptions.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlOptions.Style.BorderBottomWidth = 1;
			this.pnlOptions.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlOptions.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlOptions.Style.BorderLeftWidth = 1;
			this.pnlOptions.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlOptions.Style.BorderRightWidth = 1;
			this.pnlOptions.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlOptions.Style.BorderTopWidth = 1;
			this.pnlOptions.Style.CornerDiameter = 4;
			this.pnlOptions.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlOptions.Style.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlOptions.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlOptions.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.pnlOptions.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlOptions.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// lblSelectObjects
			// 
			this.lblSelectObjects.BackColor = System.Drawing.Color.Transparent;
			this.lblSelectObjects.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblSelectObjects.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lblSelectObjects, "lblSelectObjects");
			this.lblSelectObjects.Name = "lblSelectObjects";
			// 
			// cbSelectObjects
			// 
			this.cbSelectObjects.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.cbSelectObjects.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.cbSelectObjects.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.cbSelectObjects, "cbSelectObjects");
			this.cbSelectObjects.Name = "cbSelectObjects";
			this.cbSelectObjects.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			// 
			// DialogExportDXF
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.pnlOptions);
			this.Controls.Add(this.pnlTopoPoints);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogExportDXF";
			this.ShowInTaskbar = false;
			this.pnlTopoPoints.ResumeLayout(false);
			this.pnlOptions.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Gestione dell'evento di change del valore del pulsante
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbPointsAsBlocks_ValueChanged(object sender, EventArgs e)
		{
			// Example: the user turns cbPointsAsBlocks off. The flag is set and cbPointsAsDraw
			// becomes true. Its own ValueChanged finds the flag set and returns. The flag is then
			// cleared.
			if (!m_bChangingValue)
			{
				m_bChangingValue = true;

				if (sender != null && sender is MIRITIA.Components.OnOffButton)
				{
					// i 2 componenti sono sempre in contrapposizione
					if (sender == this.cbPointsAsBlocks)
						this.cbPointsAsDraw.Value = !this.cbPointsAsBlocks.Value;
					else if (sender == this.cbPointsAsDraw)
						this.cbPointsAsBlocks.Value = !this.cbPointsAsDraw.Value;
				}

				m_bChangingValue = false;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// sto solo salvando i valori nella variabile globale delle impostazioni					
			ValbeRel.Misc.DXFOutOptions options = MainForm.ApplicationSettings.DXFExportOptions;

			// Only cbPointsAsBlocks decides the mode. When it is off, the mode is AsDrawing
			// whatever cbPointsAsDraw shows.
			if(this.cbPointsAsBlocks.Value)
				options.ExportPointsMode = Misc.DXFOutPointsMode.AsBlocks;
			else
				options.ExportPointsMode = Misc.DXFOutPointsMode.AsDrawing;

			options.SelectObjects = this.cbSelectObjects.Value;

			// Writing the object back stores the change even if DXFOutOptions is a value type,
			// where editing the local copy alone would be lost.
			MainForm.ApplicationSettings.DXFExportOptions = options;
		}
	}
}
