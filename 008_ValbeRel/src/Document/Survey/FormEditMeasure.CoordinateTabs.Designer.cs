namespace ValbeRel.Document.Survey {
	public partial class FormEditMeasure : ElsaRix.MIRITIAOfficeForm {
		private void InitializeComponentPart4() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditMeasure));
			this.pnlPointLLH.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlPointLLH.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.pnlPointLLH.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlPointLLH.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlPointLLH.TitleImage = ((System.Drawing.Image)(resources.GetObject("pnlPointLLH.TitleImage")));
			// 
			// edtHPoint
			// 
			this.edtHPoint.AcceptBlankField = false;
			this.edtHPoint.BackColor = System.Drawing.Color.LightGray;
			this.edtHPoint.Border.Class = "TextBoxBorder";
			this.edtHPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtHPoint.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtHPoint.ButtonCustom.Image")));
			this.edtHPoint.DecDigits = 3;
			this.edtHPoint.DistanceUnits = LorleTor.TDistanceUnits.duMeter;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtHPoint, DevComponents.DotNetBar.eAmbientSettings.Font);
			this.edtHPoint.ForeColor = System.Drawing.Color.Black;
			this.edtHPoint.LargeFont = false;
			resources.ApplyResources(this.edtHPoint, "edtHPoint");
			this.edtHPoint.Name = "edtHPoint";
			this.edtHPoint.ReadOnly = true;
			this.edtHPoint.ReturnGoToNextControl = true;
			this.edtHPoint.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtHPoint.ToolTipText = "";
			this.edtHPoint.Value = 0D;
			// 
			// edtLonPoint
			// 
			this.edtLonPoint.AngleDirection = LorleTor.TAngleDirection.adClockwise;
			this.edtLonPoint.AngleType = LorleTor.TAngleType.atDMS;
			this.edtLonPoint.BackColor = System.Drawing.Color.LightGray;
			this.edtLonPoint.Border.Class = "TextBoxBorder";
			this.edtLonPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtLonPoint.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtLonPoint.ButtonCustom.Image")));
			this.edtLonPoint.DecDigits = 4;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtLonPoint, DevComponents.DotNetBar.eAmbientSettings.Font | DevComponents.DotNetBar.eAmbientSettings.ForeColor);
			this.edtLonPoint.ForeColor = System.Drawing.Color.Black;
			this.edtLonPoint.LargeFont = false;
			this.edtLonPoint.LatitudeInput = false;
			resources.ApplyResources(this.edtLonPoint, "edtLonPoint");
			this.edtLonPoint.LongitudeInput = true;
			this.edtLonPoint.Name = "edtLonPoint";
			this.edtLonPoint.ReadOnly = true;
			this.edtLonPoint.ReturnGoToNextControl = true;
			this.edtLonPoint.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtLonPoint.ToolTipText = "";
			this.edtLonPoint.Value = 0D;
			// 
			// edtLatPoint
			// 
			this.edtLatPoint.AngleDirection = LorleTor.TAngleDirection.adClockwise;
			this.edtLatPoint.AngleType = LorleTor.TAngleType.atDMS;
			this.edtLatPoint.BackColor = System.Drawing.Color.LightGray;
			this.edtLatPoint.Border.Class = "TextBoxBorder";
			this.edtLatPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtLatPoint.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtLatPoint.ButtonCustom.Image")));
			this.edtLatPoint.DecDigits = 4;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtLatPoint, DevComponents.DotNetBar.eAmbientSettings.Font | DevComponents.DotNetBar.eAmbientSettings.ForeColor);
			this.edtLatPoint.ForeColor = System.Drawing.Color.Black;
			this.edtLatPoint.LargeFont = false;
			this.edtLatPoint.LatitudeInput = true;
			resources.ApplyResources(this.edtLatPoint, "edtLatPoint");
			this.edtLatPoint.LongitudeInput = false;
			this.edtLatPoint.Name = "edtLatPoint";
			this.edtLatPoint.ReadOnly = true;
			this.edtLatPoint.ReturnGoToNextControl = true;
			this.edtLatPoint.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtLatPoint.ToolTipText = "";
			this.edtLatPoint.Value = 0D;
			// 
			// labelX8
			// 
			this.labelX8.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX8.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX8, "labelX8");
			this.labelX8.Name = "labelX8";
			// 
			// labelX9
			// 
			this.labelX9.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX9.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX9, "labelX9");
			this.labelX9.Name = "labelX9";
			// 
			// labelX10
			// 
			this.labelX10.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX10.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX10, "labelX10");
			this.labelX10.Name = "labelX10";
			// 
			// pnlPointENZ
			// 
			this.pnlPointENZ.BackColor = System.Drawing.Color.Transparent;
			this.pnlPointENZ.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlPointENZ.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlPointENZ.Controls.Add(this.edtZPoint);
			this.pnlPointENZ.Controls.Add(this.edtNPoint);
			this.pnlPointENZ.Controls.Add(this.edtEPoint);
			this.pnlPointENZ.Controls.Add(this.lbZPoint);
			this.pnlPointENZ.Controls.Add(this.lbNPoint);
			this.pnlPointENZ.Controls.Add(this.lbEPoint);
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.pnlPointENZ, DevComponents.DotNetBar.eAmbientSettings.Font);
			resources.ApplyResources(this.pnlPointENZ, "pnlPointENZ");
			this.pnlPointENZ.Name = "pnlPointENZ";
			// 
			// 
			// 
			this.pnlPointENZ.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlPointENZ.Style.BackColorGradientAngle = 90;
			this.pnlPointENZ.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlPointENZ.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlPointENZ.Style.BorderBottomWidth = 1;
			this.pnlPointENZ.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlPointENZ.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlPointENZ.Style.BorderLeftWidth = 1;
			this.pnlPointENZ.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlPointENZ.Style.BorderRightWidth = 1;
			this.pnlPointENZ.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlPointENZ.Style.BorderTopWidth = 1;
			this.pnlPointENZ.Style.CornerDiameter = 4;
			this.pnlPointENZ.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlPointENZ.Style.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlPointENZ.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlPointENZ.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.pnlPointENZ.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlPointENZ.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlPointENZ.TitleImage = ((System.Drawing.Image)(resources.GetObject("pnlPointENZ.TitleImage")));
			// 
			// edtZPoint
			// 
			this.edtZPoint.AcceptBlankField = true;
			this.edtZPoint.BackColor = System.Drawing.Color.LightGray;
			this.edtZPoint.Border.Class = "TextBoxBorder";
			this.edtZPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtZPoint.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtZPoint.ButtonCustom.Image")));
			this.edtZPoint.DecDigits = 3;
			this.edtZPoint.DistanceUnits = LorleTor.TDistanceUnits.duMeter;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtZPoint, DevComponents.DotNetBar.eAmbientSettings.Font);
			this.edtZPoint.ForeColor = System.Drawing.Color.Black;
			this.edtZPoint.LargeFont = false;
			resources.ApplyResources(this.edtZPoint, "edtZPoint");
			this.edtZPoint.Name = "edtZPoint";
			this.edtZPoint.ReadOnly = true;
			this.edtZPoint.ReturnGoToNextControl = true;
			this.edtZPoint.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtZPoint.ToolTipText = "";
			this.edtZPoint.Value = 0D;
			// 
			// edtNPoint
			// 
			this.edtNPoint.AcceptBlankField = false;
			this.edtNPoint.BackColor = System.Drawing.Color.LightGray;
			this.edtNPoint.Border.Class = "TextBoxBorder";
			this.edtNPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtNPoint.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtNPoint.ButtonCustom.Image")));
			this.edtNPoint.DecDigits = 3;
			this.edtNPoint.DistanceUnits = LorleTor.TDistanceUnits.duMeter;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtNPoint, DevComponents.DotNetBar.eAmbientSettings.Font);
			this.edtNPoint.ForeColor = System.Drawing.Color.Black;
			this.edtNPoint.LargeFont = false;
			resources.ApplyResources(this.edtNPoint, "edtNPoint");
			this.edtNPoint.Name = "edtNPoint";
			this.edtNPoint.ReadOnly = true;
			this.edtNPoint.ReturnGoToNextControl = true;
			this.edtNPoint.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtNPoint.ToolTipText = "";
			this.edtNPoint.Value = 0D;
			// 
			// edtEPoint
			// 
			this.edtEPoint.AcceptBlankField = false;
			this.edtEPoint.BackColor = System.Drawing.Color.LightGray;
			this.edtEPoint.Border.Class = "TextBoxBorder";
			this.edtEPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtEPoint.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtEPoint.ButtonCustom.Image")));
			this.edtEPoint.DecDigits = 3;
			this.edtEPoint.DistanceUnits = LorleTor.TDistanceUnits.duMeter;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtEPoint, DevComponents.DotNetBar.eAmbientSettings.Font);
			this.edtEPoint.ForeColor = System.Drawing.Color.Black;
			this.edtEPoint.LargeFont = false;
			resources.ApplyResources(this.edtEPoint, "edtEPoint");
			this.edtEPoint.Name = "edtEPoint";
			this.edtEPoint.ReadOnly = true;
			this.edtEPoint.ReturnGoToNextControl = true;
			this.edtEPoint.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtEPoint.ToolTipText = "";
			this.edtEPoint.Value = 0D;
			// 
			// lbZPoint
			// 
			this.lbZPoint.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lbZPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbZPoint.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lbZPoint, "lbZPoint");
			this.lbZPoint.Name = "lbZPoint";
			// 
			// lbNPoint
			// 
			this.lbNPoint.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lbNPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbNPoint.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lbNPoint, "lbNPoint");
			this.lbNPoint.Name = "lbNPoint";
			// 
			// lbEPoint
			// 
			this.lbEPoint.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lbEPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbEPoint.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lbEPoint, "lbEPoint");
			this.lbEPoint.Name = "lbEPoint";
			// 
			// tabPointCoords
			// 
			this.tabPointCoords.AttachedControl = this.tabctrlPointCoords;
			this.tabPointCoords.GlobalItem = false;
			this.tabPointCoords.Name = "tabPointCoords";
			resources.ApplyResources(this.tabPointCoords, "tabPointCoords");
			// 
			// tabctrlBaseCoords.Panel
			// 
			this.tabctrlBaseCoords.Controls.Add(this.pnlBaseCoords);
			resources.ApplyResources(this.tabctrlBaseCoords, "tabctrlBaseCoords");
			this.tabctrlBaseCoords.Name = "tabctrlBaseCoords";
			this.tabctrlBaseCoords.TabItem = this.tabBaseCoords;
			// 
			// pnlBaseCoords
			// 
			this.pnlBaseCoords.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlBaseCoords.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlBaseCoords.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlBaseCoords.Controls.Add(this.pnlBaseLLH);
			this.pnlBaseCoords.Controls.Add(this.pnlBaseENZ);
			resources.ApplyResources(this.pnlBaseCoords, "pnlBaseCoords");
			this.pnlBaseCoords.Name = "pnlBaseCoords";
			// 
			// 
			// 
			this.pnlBaseCoords.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlBaseCoords.Style.BackColorGradientAngle = 90;
			this.pnlBaseCoords.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlBaseCoords.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseCoords.Style.BorderBottomWidth = 1;
			this.pnlBaseCoords.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlBaseCoords.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseCoords.Style.BorderLeftWidth = 1;
			this.pnlBaseCoords.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseCoords.Style.BorderRightWidth = 1;
			this.pnlBaseCoords.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseCoords.Style.BorderTopWidth = 1;
			this.pnlBaseCoords.Style.CornerDiameter = 4;
			this.pnlBaseCoords.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlBaseCoords.Style.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlBaseCoords.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlBaseCoords.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.pnlBaseCoords.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlBaseCoords.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// pnlBaseLLH
			// 
			this.pnlBaseLLH.BackColor = System.Drawing.Color.Transparent;
			this.pnlBaseLLH.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlBaseLLH.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlBaseLLH.Controls.Add(this.edtHBase);
			this.pnlBaseLLH.Controls.Add(this.edtLonBase);
			this.pnlBaseLLH.Controls.Add(this.edtLatBase);
			this.pnlBaseLLH.Controls.Add(this.labelX17);
			this.pnlBaseLLH.Controls.Add(this.labelX18);
			this.pnlBaseLLH.Controls.Add(this.labelX19);
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.pnlBaseLLH, DevComponents.DotNetBar.eAmbientSettings.Font);
			resources.ApplyResources(this.pnlBaseLLH, "pnlBaseLLH");
			this.pnlBaseLLH.Name = "pnlBaseLLH";
			// 
			// 
			// 
			this.pnlBaseLLH.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlBaseLLH.Style.BackColorGradientAngle = 90;
			this.pnlBaseLLH.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlBaseLLH.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseLLH.Style.BorderBottomWidth = 1;
			this.pnlBaseLLH.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlBaseLLH.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseLLH.Style.BorderLeftWidth = 1;
			this.pnlBaseLLH.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseLLH.Style.BorderRightWidth = 1;
			this.pnlBaseLLH.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseLLH.Style.BorderTopWidth = 1;
			this.pnlBaseLLH.Style.CornerDiameter = 4;
			this.pnlBaseLLH.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlBaseLLH.Style.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlBaseLLH.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlBaseLLH.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.pnlBaseLLH.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlBaseLLH.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlBaseLLH.TitleImage = ((System.Drawing.Image)(resources.GetObject("pnlBaseLLH.TitleImage")));
			// 
			// edtHBase
			// 
			this.edtHBase.AcceptBlankField = false;
			this.edtHBase.BackColor = System.Drawing.Color.LightGray;
			this.edtHBase.Border.Class = "TextBoxBorder";
			this.edtHBase.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtHBase.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtHBase.ButtonCustom.Image")));
			this.edtHBase.DecDigits = 3;
			this.edtHBase.DistanceUnits = LorleTor.TDistanceUnits.duMeter;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtHBase, DevComponents.DotNetBar.eAmbientSettings.Font);
			this.edtHBase.ForeColor = System.Drawing.Color.Black;
			this.edtHBase.LargeFont = false;
			resources.ApplyResources(this.edtHBase, "edtHBase");
			this.edtHBase.Name = "edtHBase";
			this.edtHBase.ReadOnly = true;
			this.edtHBase.ReturnGoToNextControl = true;
			this.edtHBase.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtHBase.ToolTipText = "";
			this.edtHBase.Value = 0D;
			// 
			// edtLonBase
			// 
			this.edtLonBase.AngleDirection = LorleTor.TAngleDirection.adClockwise;
			this.edtLonBase.AngleType = LorleTor.TAngleType.atDMS;
			this.edtLonBase.BackColor = System.Drawing.Color.LightGray;
			this.edtLonBase.Border.Class = "TextBoxBorder";
			this.edtLonBase.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtLonBase.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtLonBase.ButtonCustom.Image")));
			this.edtLonBase.DecDigits = 4;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtLonBase, DevComponents.DotNetBar.eAmbientSettings.Font | DevComponents.DotNetBar.eAmbientSettings.ForeColor);
			this.edtLonBase.ForeColor = System.Drawing.Color.Black;
			this.edtLonBase.LargeFont = false;
			this.edtLonBase.LatitudeInput = false;
			resources.ApplyResources(this.edtLonBase, "edtLonBase");
			this.edtLonBase.LongitudeInput = true;
			this.edtLonBase.Name = "edtLonBase";
			this.edtLonBase.ReadOnly = true;
			this.edtLonBase.ReturnGoToNextControl = true;
			this.edtLonBase.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtLonBase.ToolTipText = "";
			this.edtLonBase.Value = 0D;
			// 
			// edtLatBase
			// 
			this.edtLatBase.AngleDirection = LorleTor.TAngleDirection.adClockwise;
			this.edtLatBase.AngleType = LorleTor.TAngleType.atDMS;
			this.edtLatBase.BackColor = System.Drawing.Color.LightGray;
			this.edtLatBase.Border.Class = "TextBoxBorder";
			this.edtLatBase.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtLatBase.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtLatBase.ButtonCustom.Image")));
			this.edtLatBase.DecDigits = 4;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtLatBase, DevComponents.DotNetBar.eAmbientSettings.Font | DevComponents.DotNetBar.eAmbientSettings.ForeColor);
			this.edtLatBase.ForeColor = System.Drawing.Color.Black;
			this.edtLatBase.LargeFont = false;
			this.edtLatBase.LatitudeInput = true;
			resources.ApplyResources(this.edtLatBase, "edtLatBase");
			this.edtLatBase.LongitudeInput = false;
			this.edtLatBase.Name = "edtLatBase";
			this.edtLatBase.ReadOnly = true;
			this.edtLatBase.ReturnGoToNextControl = true;
			this.edtLatBase.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtLatBase.ToolTipText = "";
			this.edtLatBase.Value = 0D;
			// 
			// labelX17
			// 
			this.labelX17.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX17.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX17, "labelX17");
			this.labelX17.Name = "labelX17";
			// 
			// labelX18
			// 
			this.labelX18.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX18.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX18, "labelX18");
			this.labelX18.Name = "labelX18";
			// 
			// labelX19
			// 
			this.labelX19.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX19.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.labelX19, "labelX19");
			this.labelX19.Name = "labelX19";
			// 
			// pnlBaseENZ
			// 
			this.pnlBaseENZ.BackColor = System.Drawing.Color.Transparent;
			this.pnlBaseENZ.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlBaseENZ.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlBaseENZ.Controls.Add(this.edtZBase);
			this.pnlBaseENZ.Controls.Add(this.edtNBase);
			this.pnlBaseENZ.Controls.Add(this.edtEBase);
			this.pnlBaseENZ.Controls.Add(this.lbZBase);
			this.pnlBaseENZ.Controls.Add(this.lbNBase);
			this.pnlBaseENZ.Controls.Add(this.lbEBase);
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.pnlBaseENZ, DevComponents.DotNetBar.eAmbientSettings.Font);
			resources.ApplyResources(this.pnlBaseENZ, "pnlBaseENZ");
			this.pnlBaseENZ.Name = "pnlBaseENZ";
			// 
			// 
			// 
			this.pnlBaseENZ.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlBaseENZ.Style.BackColorGradientAngle = 90;
			this.pnlBaseENZ.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlBaseENZ.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseENZ.Style.BorderBottomWidth = 1;
			this.pnlBaseENZ.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlBaseENZ.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseENZ.Style.BorderLeftWidth = 1;
			this.pnlBaseENZ.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseENZ.Style.BorderRightWidth = 1;
			this.pnlBaseENZ.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlBaseENZ.Style.BorderTopWidth = 1;
			this.pnlBaseENZ.Style.CornerDiameter = 4;
			this.pnlBaseENZ.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlBaseENZ.Style.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlBaseENZ.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlBaseENZ.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.pnlBaseENZ.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlBaseENZ.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlBaseENZ.TitleImage = ((System.Drawing.Image)(resources.GetObject("pnlBaseENZ.TitleImage")));
			// 
			// edtZBase
			// 
			this.edtZBase.AcceptBlankField = true;
			this.edtZBase.BackColor = System.Drawing.Color.LightGray;
			this.edtZBase.Border.Class = "TextBoxBorder";
			this.edtZBase.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtZBase.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtZBase.ButtonCustom.Image")));
			this.edtZBase.DecDigits = 3;
			this.edtZBase.DistanceUnits = LorleTor.TDistanceUnits.duMeter;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtZBase, DevComponents.DotNetBar.eAmbientSettings.Font);
			this.edtZBase.ForeColor = System.Drawing.Color.Black;
			this.edtZBase.LargeFont = false;
			resources.ApplyResources(this.edtZBase, "edtZBase");
			this.edtZBase.Name = "edtZBase";
			this.edtZBase.ReadOnly = true;
			this.edtZBase.ReturnGoToNextControl = true;
			this.edtZBase.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtZBase.ToolTipText = "";
			this.edtZBase.Value = 0D;
			// 
			// edtNBase
			// 
			this.edtNBase.AcceptBlankField = false;
			this.edtNBase.BackColor = System.Drawing.Color.LightGray;
			this.edtNBase.Border.Class = "TextBoxBorder";
			this.edtNBase.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtNBase.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtNBase.ButtonCustom.Image")));
			this.edtNBase.DecDigits = 3;
			this.edtNBase.DistanceUnits = LorleTor.TDistanceUnits.duMeter;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtNBase, DevComponents.DotNetBar.eAmbientSettings.Font);
			this.edtNBase.ForeColor = System.Drawing.Color.Black;
			this.edtNBase.LargeFont = false;
			resources.ApplyResources(this.edtNBase, "edtNBase");
			this.edtNBase.Name = "edtNBase";
			this.edtNBase.ReadOnly = true;
			this.edtNBase.ReturnGoToNextControl = true;
			this.edtNBase.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtNBase.ToolTipText = "";
			this.edtNBase.Value = 0D;
			// 
			// edtEBase
			// 
			this.edtEBase.AcceptBlankField = false;
			this.edtEBase.BackColor = System.Drawing.Color.LightGray;
			this.edtEBase.Border.Class = "TextBoxBorder";
			this.edtEBase.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtEBase.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtEBase.ButtonCustom.Image")));
			this.edtEBase.DecDigits = 3;
			this.edtEBase.DistanceUnits = LorleTor.TDistanceUnits.duMeter;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtEBase, DevComponents.DotNetBar.eAmbientSettings.Font);
			this.edtEBase.ForeColor = System.Drawing.Color.Black;
			this.edtEBase.LargeFont = false;
			resources.ApplyResources(this.edtEBase, "edtEBase");
			this.edtEBase.Name = "edtEBase";
			this.edtEBase.ReadOnly = true;
			this.edtEBase.ReturnGoToNextControl = true;
			this.edtEBase.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtEBase.ToolTipText = "";
			this.edtEBase.Value = 0D;
			// 
			// lbZBase
			// 
			this.lbZBase.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lbZBase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbZBase.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lbZBase, "lbZBase");
			this.lbZBase.Name = "lbZBase";
			// 
			// lbNBase
			// 
			this.lbNBase.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lbNBase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbNBase.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lbNBase, "lbNBase");
			this.lbNBase.Name = "lbNBase";
			// 
			// lbEBase
			// 
			this.lbEBase.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lbEBase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbEBase.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lbEBase, "lbEBase");
			this.lbEBase.Name = "lbEBase";
			// 
			// tabBaseCoords
			// 
			this.tabBaseCoords.AttachedControl = this.tabctrlBaseCoords;
			this.tabBaseCoords.GlobalItem = false;
			this.tabBaseCoords.Name = "tabBaseCoords";
			resources.ApplyResources(this.tabBaseCoords, "tabBaseCoords");
			// 
			// tabctrlTPSOffset.Panel
			// 
			this.tabctrlTPSOffset.Controls.Add(this.pnlTPSOffset);
			resources.ApplyResources(this.tabctrlTPSOffset, "tabctrlTPSOffset");
			this.tabctrlTPSOffset.Name = "tabctrlTPSOffset";
			this.tabctrlTPSOffset.TabItem = this.tabTPSOffset;
			// 
			// pnlTPSOffset
			// 
			this.pnlTPSOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlTPSOffset.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlTPSOffset.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlTPSOffset.Controls.Add(this.pnlF2);
			this.pnlTPSOffset.Controls.Add(this.pnlF1);
			this.pnlTPSOffset.Controls.Add(this.edtSq);
			this.pnlTPSOffset.Controls.Add(this.cbVDist);
			this.pnlTPSOffset.Controls.Add(this.edtVDist);
			this.pnlTPSOffset.Controls.Add(this.cbSq);
			this.pnlTPSOffset.Controls.Add(this.edtHDist);
			this.pnlTPSOffset.Controls.Add(this.cbHDist);
			this.pnlTPSOffset.Controls.Add(this.edtOffsetHAVA);
			this.pnlTPSOffset.Controls.Add(this.lbOffset);
			resources.ApplyResources(this.pnlTPSOffset, "pnlTPSOffset");
			this.pnlTPSOffset.Name = "pnlTPSOffset";
			// 
			// 
			// 
			this.pnlTPSOffset.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlTPSOffset.Style.BackColorGradientAngle = 90;
			this.pnlTPSOffset.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlTPSOffset.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTPSOffset.Style.BorderBottomWidth = 1;
			this.pnlTPSOffset.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlTPSOffset.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTPSOffset.Style.BorderLeftWidth = 1;
			this.pnlTPSOffset.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTPSOffset.Style.BorderRightWidth = 1;
			this.pnlTPSOffset.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlTPSOffset.Style.BorderTopWidth = 1;
			this.pnlTPSOffset.Style.CornerDiameter = 4;
			this.pnlTPSOffset.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlTPSOffset.Style.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlTPSOffset.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlTPSOffset.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.pnlTPSOffset.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlTPSOffset.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// pnlF2
			// 
			this.pnlF2.BackColor = System.Drawing.Color.Transparent;
			this.pnlF2.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pnlF2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.pnlF2.Controls.Add(this.lbSDF2);
			this.pnlF2.Controls.Add(this.edtSDF2);
			this.pnlF2.Controls.Add(this.edtVAF2);
			this.pnlF2.Controls.Add(this.lbVAF2);
			this.pnlF2.Controls.Add(this.edtHAF2);
			this.pnlF2.Controls.Add(this.lbHAF2);
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.pnlF2, DevComponents.DotNetBar.eAmbientSettings.Font);
			resources.ApplyResources(this.pnlF2, "pnlF2");
			this.pnlF2.Name = "pnlF2";
			// 
			// 
			// 
			this.pnlF2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.pnlF2.Style.BackColorGradientAngle = 90;
			this.pnlF2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.pnlF2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlF2.Style.BorderBottomWidth = 1;
			this.pnlF2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnlF2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlF2.Style.BorderLeftWidth = 1;
			this.pnlF2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlF2.Style.BorderRightWidth = 1;
			this.pnlF2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.pnlF2.Style.BorderTopWidth = 1;
			this.pnlF2.Style.CornerDiameter = 4;
			this.pnlF2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.pnlF2.Style.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlF2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnlF2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.pnlF2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.pnlF2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// lbSDF2
			// 
			this.lbSDF2.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.lbSDF2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbSDF2.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.lbSDF2, "lbSDF2");
			this.lbSDF2.Name = "lbSDF2";
			// 
			// edtSDF2
			// 
			this.edtSDF2.AcceptBlankField = false;
			this.edtSDF2.BackColor = System.Drawing.Color.White;
			this.edtSDF2.Border.Class = "TextBoxBorder";
			this.edtSDF2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.edtSDF2.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtSDF2.ButtonCustom.Image")));
			this.edtSDF2.DecDigits = 3;
			this.edtSDF2.DistanceUnits = LorleTor.TDistanceUnits.duMeter;
			this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtSDF2, DevComponents.DotNetBar.eAmbientSettings.Font | DevComponents.DotNetBar.eAmbientSettings.ForeColor);
			this.edtSDF2.ForeColor = System.Drawing.Color.Black;
			this.edtSDF2.LargeFont = false;
			resources.ApplyResources(this.edtSDF2, "edtSDF2");
			this.edtSDF2.Name = "edtSDF2";
			this.edtSDF2.ReturnGoToNextControl = false;
			this.edtSDF2.Style = MIRITIA.Components.EditInputStyle.esUser;
			this.edtSDF2.ToolTipText = "";
			this.edtSDF2.Value = 0D;
			// 
			// edtVAF2
			// 
			this.edtVAF2.AcceptsReturn = true;
			this.edtVAF2.AngleDirection = LorleTor.TAngleDirection.adClockwise;
		}
	}
}
