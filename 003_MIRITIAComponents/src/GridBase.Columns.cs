using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace MIRITIA.Components
{
    /// <summary>Classe que representa um GridBase que será usado no Sistema de Projetos para otimizar o desenvolvimento dos formulários desktop.
    /// </summary>
    public partial class GridBase : SuperGridControl
    {
        /// <summary>Realiza o desenho nas células do tipo: GridLabel
        /// </summary>
        public void AddDBMultiTextColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
        {
            // Filtering and sorting are both turned off for this label column, so its cells are
            // shown only and take no part in ordering or filter rows.
            GridColumn colDB = DoAddDBColumn(name, caption, width, fixedWidth, fieldName);
            colDB.EditorType = typeof(GridLabelXEditControl);
            // A zero margin lets the label use the whole cell area.
            colDB.CellStyles.Default.Margin.All = 0;
            colDB.EnableFiltering = Tbool.False;
            colDB.ColumnSortMode = ColumnSortMode.None;
        }

        /// <summary>Realiza o desenho nas células do tipo: Data
        /// </summary>
        public void AddDateColumn(string name, string caption)
        {
            // CMD_CELL_COPY is passed as the width by all the short overloads in this class, with
            // fixedWidth false.
            AddDateColumn(name, caption, CMD_CELL_COPY, false);
        }

        /// <summary>Realiza o desenho nas células do tipo: Data
        /// </summary>
        public void AddDateColumn(string name, string caption, int width, bool fixedWidth)
        {
            GridColumn colInput = DoAddColumn(name, caption, width, fixedWidth);
            colInput.EditorType = typeof(GridDateTimeInputEditControl);
            GridDateTimeInputEditControl editorInt = (GridDateTimeInputEditControl)colInput.EditControl;
            editorInt.DateTimeSelectorVisibility = DevComponents.Editors.DateTimeAdv.eDateTimeSelectorVisibility.DateSelector;
            colInput.CellStyles.Default.Margin.Left = 2;
        }

        /// <summary>Realiza o desenho nas células do tipo: Data
        /// </summary>
        public void AddDBDateColumn(string name, string caption, string fieldName)
        {
            // The bound column gets the same date editor and margin as the overload with width.
            GridColumn colDB = DoAddDBColumn(name, caption, CMD_CELL_COPY, false, fieldName);
            colDB.EditorType = typeof(GridDateTimeInputEditControl);
            GridDateTimeInputEditControl editorDB = (GridDateTimeInputEditControl)colDB.EditControl;
            editorDB.DateTimeSelectorVisibility = DevComponents.Editors.DateTimeAdv.eDateTimeSelectorVisibility.DateSelector;
            colDB.CellStyles.Default.Margin.Left = 2;
        }

        /// <summary>Realiza o desenho nas células do tipo: Data
        /// </summary>
        public void AddDBDateColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
        {
            GridColumn colDB = DoAddDBColumn(name, caption, width, fixedWidth, fieldName);
            colDB.EditorType = typeof(GridDateTimeInputEditControl);
            GridDateTimeInputEditControl editorDB = (GridDateTimeInputEditControl)colDB.EditControl;
            editorDB.DateTimeSelectorVisibility = DevComponents.Editors.DateTimeAdv.eDateTimeSelectorVisibility.DateSelector;
            colDB.CellStyles.Default.Margin.Left = 2;
        }

        /// <summary>Realiza o desenho nas células do tipo: Data
        /// </summary>
        public void AddDatePopupColumn(string name, string caption)
        {
            AddDatePopupColumn(name, caption, CMD_CELL_COPY, false);
        }

        /// <summary>Realiza o desenho nas células do tipo: Data
        /// </summary>
        public void AddDatePopupColumn(string name, string caption, int width, bool fixedWidth)
        {
            GridColumn colPopup = DoAddColumn(name, caption, width, fixedWidth);
            colPopup.EditorType = typeof(GridDateTimePickerEditControl);
            colPopup.CellStyles.Default.Margin.Left = 2;
        }

        /// <summary>Realiza o desenho nas células do tipo: Data
        /// </summary>
        public void AddDBDatePopupColumn(string name, string caption, string fieldName)
        {
            // Unlike the short date overload, this only binds the field; no picker editor or date
            // format is set.
            DoAddDBColumn(name, caption, CMD_CELL_COPY, false, fieldName);
        }

        /// <summary>Realiza o desenho nas células do tipo: Data
        /// </summary>
        public void AddDBDatePopupColumn(string name, string caption, int width, bool fixedWidth, string fieldName, string dateFormat)
        {
            GridColumn colDB = DoAddDBColumn(name, caption, width, fixedWidth, fieldName);
            colDB.EditorType = typeof(GridDateTimePickerEditControl);
            // RenderType differs from EditorType here, so RenderControl is a
            // GridDateTimeInputEditControl while EditControl is a GridDateTimePickerEditControl;
            // the casts below depend on this pairing.
            colDB.RenderType = typeof(GridDateTimeInputEditControl);
            ((GridDateTimePickerEditControl)colDB.EditControl).CustomFormat = dateFormat;
            ((GridDateTimePickerEditControl)colDB.EditControl).Format = DateTimePickerFormat.Custom;
            ((GridDateTimeInputEditControl)colDB.RenderControl).CustomFormat = dateFormat;
            ((GridDateTimeInputEditControl)colDB.RenderControl).Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            colDB.CellStyles.Default.Margin.Left = 2;
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro
        /// </summary>
        public void AddIntegerColumn(string name, string caption)
        {
            GridColumn colInput = AddIntegerColumn(name, caption, CMD_CELL_COPY, false, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro
        /// </summary>
        public void AddIntegerColumn(string name, string caption, int width, bool fixedWidth)
        {
            GridColumn colInput = AddIntegerColumn(name, caption, width, fixedWidth, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro
        /// </summary>
        public GridColumn AddIntegerColumn(string name, string caption, int width, bool fixedWidth, int minValue, int maxValue)
        {
            GridColumn colInput = DoAddColumn(name, caption, width, fixedWidth);
            colInput.EditorType = typeof(GridIntegerInputEditControl);
            colInput.CellStyles.Default.Alignment = Alignment.MiddleRight;
            GridIntegerInputEditControl editorInt = (GridIntegerInputEditControl)colInput.EditControl;
            // Equal bounds (the 0, 0 default) or reversed bounds leave the editor's own limits
            // untouched; only minValue < maxValue sets a range, e.g. 1 and 12 gives 1..12.
            if (minValue != maxValue)
            {
                if (minValue < maxValue)
                {
                    editorInt.MinValue = minValue;
                    editorInt.MaxValue = maxValue;
                }
            }
            // Free text entry with the up/down buttons hidden makes this a typed field, unlike the
            // spin column, which turns the buttons on.
            editorInt.FreeTextEntryMode = true;
            editorInt.ShowUpDown = false;

            return colInput;
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro
        /// </summary>
        public void AddDBIntegerColumn(string name, string caption, string fieldName)
        {
            AddDBIntegerColumn(name, caption, CMD_CELL_COPY, false, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro
        /// </summary>
        public void AddDBIntegerColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
        {
            AddDBIntegerColumn(name, caption, width, fixedWidth, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro
        /// </summary>
        public void AddDBIntegerColumn(string name, string caption, int width, bool fixedWidth, string fieldName, int minValue, int maxValue)
        {
            // The bound variant reuses the unbound builder and then sets DataPropertyName, so
            // range handling is the same for both.
            GridColumn colInput = AddIntegerColumn(name, caption, width, fixedWidth, minValue, maxValue);
            colInput.DataPropertyName = fieldName;
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real
        /// </summary>
        public void AddDoubleColumn(string name, string caption)
        {
            GridColumn colInput = AddDoubleColumn(name, caption, CMD_CELL_COPY, false, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real
        /// </summary>
        public void AddDoubleColumn(string name, string caption, int width, bool fixedWidth)
        {
            GridColumn colInput = AddDoubleColumn(name, caption, width, fixedWidth, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real
        /// </summary>
        public GridColumn AddDoubleColumn(string name, string caption, int width, bool fixedWidth, double minValue, double maxValue)
        {
            GridColumn colInput = DoAddColumn(name, caption, width, fixedWidth);
            colInput.EditorType = typeof(GridDoubleInputEditControl);
            colInput.CellStyles.Default.Alignment = Alignment.MiddleRight;
            colInput.RenderType = typeof(GridDoubleInputEditControl);
            GridDoubleInputEditControl editorDouble = (GridDoubleInputEditControl)colInput.EditControl;
            // Empty state is allowed so a cell can hold no value instead of being forced to a
            // number.
            editorDouble.AllowEmptyState = true;
            // Range rule: an equal pair (such as the 0, 0 passed by the shorter overloads) or a
            // reversed pair falls back to -9999999..9999999; only minValue < maxValue is applied
            // as given.
            if (minValue != maxValue)
            {
                if (minValue < maxValue)
                {
                    editorDouble.MinValue = minValue;
                    editorDouble.MaxValue = maxValue;
                }
                else
                {
                    editorDouble.MinValue = -9999999;
                    editorDouble.MaxValue = 9999999;
                }
            }
            else
            {
                editorDouble.MinValue = -9999999;
                editorDouble.MaxValue = 9999999;
            }
            editorDouble.FreeTextEntryMode = true;
            editorDouble.ShowUpDown = false;

            return colInput;
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real
        /// </summary>
        public void AddDBDoubleColumn(string name, string caption, string fieldName)
        {
            AddDBDoubleColumn(name, caption, CMD_CELL_COPY, false, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real
        /// </summary>
        public void AddDBDoubleColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
        {
            AddDBDoubleColumn(name, caption, width, fixedWidth, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real
        /// </summary>
        public void AddDBDoubleColumn(string name, string caption, int width, bool fixedWidth, string fieldName, double minValue, double maxValue)
        {
            GridColumn colInput = AddDoubleColumn(name, caption, width, fixedWidth, minValue, maxValue);
            colInput.DataPropertyName = fieldName;
        }

        /// <summary>Realiza o desenho e tratamento de entrada nas células do tipo: Latitude e Longitude
        /// </summary>
        public void AddLatLonColumn(string name, string caption)
        {
            GridColumn colLatLon = AddLatLonColumn(name, caption, CMD_CELL_COPY, false, 0, 0);
        }

        /// <summary>Realiza o desenho e tratamento de entrada nas células do tipo: Latitude e Longitude
        /// </summary>
        public void AddLatLonColumn(string name, string caption, int width, bool fixedWidth)
        {
            GridColumn colLatLon = AddLatLonColumn(name, caption, width, fixedWidth, 0, 0);
        }

        /// <summary>Realiza o desenho e tratamento de entrada nas células do tipo: Latitude e Longitude
        /// </summary>
        public GridColumn AddLatLonColumn(string name, string caption, int width, bool fixedWidth, double minValue, double maxValue)
        {
            GridColumn colLatLon = DoAddColumn(name, caption, width, fixedWidth);
            colLatLon.EditorType = typeof(GridLatLonEditControl);
            colLatLon.CellStyles.Default.Margin.Left = 2;
            colLatLon.CellStyles.Default.Alignment = Alignment.MiddleRight;
            colLatLon.RenderType = typeof(GridLatLonEditControl);

            GridLatLonEditControl editorLatLon = (GridLatLonEditControl)colLatLon.EditControl;

            // Equal or reversed bounds leave the editor's own limits in place; unlike the double
            // and distance columns, no fallback range is set here.
            if (minValue != maxValue)
            {
                if (minValue < maxValue)
                {
                    editorLatLon.MinValue = minValue;
                    editorLatLon.MaxValue = maxValue;
                }
            }

            editorLatLon.ShowUpDown = false;
            editorLatLon.FreeTextEntryMode = true;

            return colLatLon;
        }

        /// <summary>Realiza o desenho e tratamento de entrada nas células do tipo: Latitude e Longitude
        /// </summary>
        public void AddDBLatLonColumn(string name, string caption, string fieldName)
        {
            AddDBLatLonColumn(name, caption, CMD_CELL_COPY, false, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho e tratamento de entrada nas células do tipo: Latitude e Longitude
        /// </summary>
        public void AddDBLatLonColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
        {
            AddDBLatLonColumn(name, caption, width, fixedWidth, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho e tratamento de entrada nas células do tipo: Latitude e Longitude
        /// </summary>
        public void AddDBLatLonColumn(string name, string caption, int width, bool fixedWidth, string fieldName, double minValue, double maxValue)
        {
            GridColumn colLatLon = AddLatLonColumn(name, caption, width, fixedWidth, minValue, maxValue);
            colLatLon.DataPropertyName = fieldName;
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real - Distância em KMs
        /// </summary>
        public void AddDistanceColumn(string name, string caption)
        {
            GridColumn colInput = AddDistanceColumn(name, caption, CMD_CELL_COPY, false, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real - Distância em KMs
        /// </summary>
        public void AddDistanceColumn(string name, string caption, int width, bool fixedWidth)
        {
            GridColumn colInput = AddDistanceColumn(name, caption, width, fixedWidth, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real - Distância em KMs
        /// </summary>
        public GridColumn AddDistanceColumn(string name, string caption, int width, bool fixedWidth, double minValue, double maxValue)
        {
            GridColumn colInput = DoAddColumn(name, caption, width, fixedWidth);
            colInput.EditorType = typeof(GridDistanceEditControl);
            colInput.CellStyles.Default.Margin.Left = 2;
            colInput.CellStyles.Default.Alignment = Alignment.MiddleRight;
            colInput.RenderType = typeof(GridDistanceEditControl);
            GridDistanceEditControl editorDistance = (GridDistanceEditControl)colInput.EditControl;
            // Empty state is allowed so a distance cell can stay blank.
            editorDistance.AllowEmptyState = true;
            // Same range rule as the double column: equal or reversed bounds give
            // -9999999..9999999, and only minValue < maxValue is used as passed.
            if (minValue != maxValue)
            {
                if (minValue < maxValue)
                {
                    editorDistance.MinValue = minValue;
                    editorDistance.MaxValue = maxValue;
                }
                else
                {
                    editorDistance.MinValue = -9999999;
                    editorDistance.MaxValue = 9999999;
                }
            }
            else
            {
                editorDistance.MinValue = -9999999;
                editorDistance.MaxValue = 9999999;
            }
            editorDistance.ShowUpDown = false;
            editorDistance.FreeTextEntryMode = true;

            return colInput;
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real - Distância em KMs
        /// </summary>
        public void AddDBDistanceColumn(string name, string caption, string fieldName)
        {
            AddDBDistanceColumn(name, caption, CMD_CELL_COPY, false, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real - Distância em KMs
        /// </summary>
        public void AddDBDistanceColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
        {
            AddDBDistanceColumn(name, caption, width, fixedWidth, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real - Distância em KMs
        /// </summary>
        public void AddDBDistanceColumn(string name, string caption, int width, bool fixedWidth, string fieldName, double minValue, double maxValue)
        {
            GridColumn colInput = AddDistanceColumn(name, caption, width, fixedWidth,
                    minValue, maxValue);
            colInput.DataPropertyName = fieldName;
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro com Up/Down
        /// </summary>
        public void AddIntegerSpinColumn(string name, string caption)
        {
            GridColumn colCheck = AddIntegerSpinColumn(name, caption, CMD_CELL_COPY, false, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro com Up/Down
        /// </summary>
        public void AddIntegerSpinColumn(string name, string caption, int width, bool fixedWidth)
        {
            GridColumn colCheck = AddIntegerSpinColumn(name, caption, width, fixedWidth, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro com Up/Down
        /// </summary>
        public GridColumn AddIntegerSpinColumn(string name, string caption, int width, bool fixedWidth, int minValue, int maxValue)
        {
            GridColumn colCheck = DoAddColumn(name, caption, width, fixedWidth);
            colCheck.EditorType = typeof(GridIntegerInputEditControl);
            colCheck.CellStyles.Default.Margin.Left = 2;
            colCheck.CellStyles.Default.Alignment = Alignment.MiddleRight;
            GridIntegerInputEditControl editorSpin = (GridIntegerInputEditControl)colCheck.EditControl;
            // The full Int32 range is set first so that equal or reversed bounds, such as the
            // default 0, 0, still leave the spin unrestricted; a valid pair then narrows it.
            editorSpin.MinValue = Int32.MinValue;
            editorSpin.MaxValue = Int32.MaxValue;
            editorSpin.ShowUpDown = true;
            if (minValue != maxValue)
            {
                if (minValue < maxValue)
                {
                    editorSpin.MinValue = minValue;
                    editorSpin.MaxValue = maxValue;
                }
            }

            return colCheck;
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro com Up/Down
        /// </summary>
        public void AddDBIntegerSpinColumn(string name, string caption, string fieldName)
        {
            AddDBIntegerSpinColumn(name, caption, CMD_CELL_COPY, false, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro com Up/Down
        /// </summary>
        public void AddDBIntegerSpinColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
        {
            AddDBIntegerSpinColumn(name, caption, width, fixedWidth, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Inteiro com Up/Down
        /// </summary>
        public void AddDBIntegerSpinColumn(string name, string caption, int width, bool fixedWidth, string fieldName, int minValue, int maxValue)
        {
            GridColumn colSpin = AddIntegerSpinColumn(name, caption, width, fixedWidth, minValue, maxValue);
            colSpin.DataPropertyName = fieldName;
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real com Up/Down
        /// </summary>
        public void AddDoubleSpinColumn(string name, string caption)
        {
            GridColumn colSpin = AddDoubleSpinColumn(name, caption, CMD_CELL_COPY, false, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real com Up/Down
        /// </summary>
        public void AddDoubleSpinColumn(string name, string caption, int width, bool fixedWidth)
        {
            GridColumn colSpin = AddDoubleSpinColumn(name, caption, width, fixedWidth, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real com Up/Down
        /// </summary>
        public GridColumn AddDoubleSpinColumn(string name, string caption, int width, bool fixedWidth, double minValue, double maxValue)
        {
            GridColumn colSpin = DoAddColumn(name, caption, width, fixedWidth);
            colSpin.EditorType = typeof(GridDoubleInputEditControl);
            colSpin.CellStyles.Default.Margin.Left = 2;
            colSpin.CellStyles.Default.Alignment = Alignment.MiddleRight;

            GridDoubleInputEditControl editorSpin = (GridDoubleInputEditControl)colSpin.EditControl;
            // The full double range is set first, so equal or reversed bounds leave the spin
            // unrestricted; only minValue < maxValue narrows it, e.g. 0.5 and 10 gives 0.5..10.
            editorSpin.MinValue = Double.MinValue;
            editorSpin.MaxValue = Double.MaxValue;
            editorSpin.ShowUpDown = true;
            if (minValue != maxValue)
            {
                if (minValue < maxValue)
                {
                    editorSpin.MinValue = minValue;
                    editorSpin.MaxValue = maxValue;
                }
            }

            return colSpin;
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real com Up/Down
        /// </summary>
        public void AddDBDoubleSpinColumn(string name, string caption, string fieldName)
        {
            AddDBDoubleSpinColumn(name, caption, CMD_CELL_COPY, false, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real com Up/Down
        /// </summary>
        public void AddDBDoubleSpinColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
        {
            AddDBDoubleSpinColumn(name, caption, width, fixedWidth, fieldName, 0, 0);
        }

        /// <summary>Realiza o desenho nas células do tipo: Número Real com Up/Down
        /// </summary>
        public void AddDBDoubleSpinColumn(string name, string caption, int width, bool fixedWidth, string fieldName, double minValue, double maxValue)
        {
            GridColumn colSpin = AddDoubleSpinColumn(name, caption, width, fixedWidth, minValue, maxValue);
            colSpin.DataPropertyName = fieldName;
        }

        /// <summary>Realiza o desenho nas células do tipo: CheckBoxX
        /// </summary>
        public void AddCheckBoxColumn(string name, string caption)
        {
            AddCheckBoxColumn(name, caption, CMD_CELL_COPY, false);
        }

        /// <summary>Realiza o desenho nas células do tipo: CheckBoxX
        /// </summary>
        public GridColumn AddCheckBoxColumn(string name, string caption, int width, bool fixedWidth)
        {
            GridColumn colCheck = DoAddColumn(name, caption, width, fixedWidth);
            colCheck.EditorType = typeof(GridCheckBoxXEditControl);
            colCheck.CellStyles.Default.Alignment = Alignment.MiddleCenter;
            // Sorting is turned off for checkbox columns; the bound overload sets it again after
            // binding.
            colCheck.ColumnSortMode = ColumnSortMode.None;

            return colCheck;
        }

        /// <summary>Realiza o desenho nas células do tipo: CheckBoxX
        /// </summary>
        public void AddDBCheckBoxColumn(string name, string caption, string fieldName)
        {
            AddDBCheckBoxColumn(name, caption, CMD_CELL_COPY, false, fieldName);
        }

        /// <summary>Realiza o desenho nas células do tipo: CheckBoxX
        /// </summary>
        public void AddDBCheckBoxColumn(string name, string caption, int width, bool fixedWidth, string fieldName)
        {
            GridColumn colDB = AddCheckBoxColumn(name, caption, width, fixedWidth);
            colDB.DataPropertyName = fieldName;
            colDB.ColumnSortMode = ColumnSortMode.None;
        }

        /// <summary>Realiza o desenho nas células do tipo: Combo
        /// </summary>
        public void AddComboColumn(string name, string caption, object datacombo, ComboBoxStyle comboStyle)
        {
            GridColumn colCombo = AddComboColumn(name, caption, CMD_CELL_COPY, false, datacombo, comboStyle);
        }

        /// <summary>Realiza o desenho nas células do tipo: Combo
        /// </summary>
        public GridColumn AddComboColumn(string name, string caption, int width, bool fixedWidth, object datacombo, ComboBoxStyle comboStyle)
        {
            GridColumn colCombo = DoAddColumn(name, caption, width, fixedWidth);
            colCombo.EditorType = typeof(GridComboBoxExEditControl);
            GridComboBoxExEditControl editorCombo = (GridComboBoxExEditControl)colCombo.EditControl;
            // The data source is set only on the edit control; the render control keeps its
            // defaults.
            editorCombo.DataSource = datacombo;
            editorCombo.DropDownStyle = comboStyle;
            colCombo.RenderType = typeof(GridComboBoxExEditControl);

            return colCombo;
        }

        /// <summary>Realiza o desenho nas células do tipo: Combo
        /// </summary>
        public void AddDBComboColumn(string name, string caption, string fieldName, object datacombo, ComboBoxStyle comboStyle)
        {
            AddDBComboColumn(name, caption, CMD_CELL_COPY, false, fieldName, datacombo, comboStyle);
        }

        /// <summary>Realiza o desenho nas células do tipo: Combo
        /// </summary>
        public void AddDBComboColumn(string name, string caption, int width, bool fixedWidth, string fieldName, object datacombo, ComboBoxStyle comboStyle)
        {
            GridColumn colCombo = AddComboColumn(name, caption, width, fixedWidth, datacombo, comboStyle);
            colCombo.DataPropertyName = fieldName;
        }

        /// <summary>Realiza o desenho nas células do tipo: Combo
        /// </summary>
        public void AddComboMultiColumn(string name, string caption, object datacombo, string columns, string headers, string displayMember, ComboBoxStyle comboStyle)
        {
            GridColumn colCombo = AddComboMultiColumn(name, caption, CMD_CELL_COPY, false, datacombo, columns, headers, displayMember, comboStyle);
        }

        /// <summary>Realiza o desenho nas células do tipo: Combo
        /// </summary>
        public GridColumn AddComboMultiColumn(string name, string caption, int width, bool fixedWidth, object datasource, string columns, string headers, string displayMember, ComboBoxStyle comboStyle)
        {
            GridColumn colCombo = DoAddColumn(name, caption, width, fixedWidth);
            colCombo.EditorType = typeof(GridComboBoxExEditControl);

            GridComboBoxExEditControl editorCombo = (GridComboBoxExEditControl)colCombo.EditControl;
            // Auto-complete draws on the list items, so typed text is matched against the items of
            // the data source.
            editorCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            editorCombo.DataSource = datasource;
            editorCombo.DropDownStyle = comboStyle;
            editorCombo.DropDownColumns = columns;
            editorCombo.DropDownColumnsHeaders = headers;
            editorCombo.DisplayMember = displayMember;
            // The drop-down starts at 100 by 300 pixels and can be resized by the user because
            // popup resizing is on.
            editorCombo.DropDownHeight = 100;
            editorCombo.DropDownWidth = 300;
            editorCombo.EnablePopupResize = true;
            editorCombo.ForeColor = Color.Black;
            editorCombo.FormattingEnabled = true;
            // Integral height is off so the 100-pixel drop-down height is kept instead of being
            // snapped to whole items of height 14.
            editorCombo.IntegralHeight = false;
            editorCombo.ItemHeight = 14;
            editorCombo.PopupCloseButtonVisible = true;

            // The render control is a separate instance from the edit control, so every drop-down
            // setting is repeated on it; leaving it unconfigured would make cells that are not
            // being edited show without the display member and columns.
            colCombo.RenderType = typeof(GridComboBoxExEditControl);

            // From here the variable points at the render control, so any setting added above for
            // the editor must also be added below to keep both in step.
            editorCombo = (GridComboBoxExEditControl)colCombo.RenderControl;
            editorCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            editorCombo.DataSource = datasource;
            editorCombo.DropDownStyle = comboStyle;
            editorCombo.DropDownColumns = columns;
            editorCombo.DropDownColumnsHeaders = headers;
            editorCombo.DisplayMember = displayMember;
            editorCombo.DropDownHeight = 100;
            editorCombo.DropDownWidth = 300;
            editorCombo.EnablePopupResize = true;
            editorCombo.ForeColor = Color.Black;
            editorCombo.FormattingEnabled = true;
            editorCombo.IntegralHeight = false;
            editorCombo.ItemHeight = 14;
            editorCombo.PopupCloseButtonVisible = true;

            return colCombo;
        }

        /// <summary>Realiza o desenho nas células do tipo: Combo - poderá ser do tipo expansível
        /// </summary>
        public void AddDBComboMultiColumn(string name, string caption, string fieldName, object datasource, string columns, string headers, string displayMember, ComboBoxStyle comboStyle)
        {
            AddDBComboMultiColumn(name, caption, CMD_CELL_COPY, false, fieldName, datasource, columns, headers, displayMember, comboStyle);
        }

        /// <summary>Realiza o desenho nas células do tipo: Combo - poderá ser do tipo expansível
        /// </summary>
        public void AddDBComboMultiColumn(string name, string caption, int width, bool fixedWidth, string fieldName, object datasource, string columns, string headers, string displayMember, ComboBoxStyle comboStyle)
        {
            GridColumn colCombo = AddComboMultiColumn(name, caption, width, fixedWidth, datasource, columns, headers, displayMember, comboStyle);
            colCombo.DataPropertyName = fieldName;
        }

        /// <summary>Realiza o desenho nas células do tipo: Imagem
        /// </summary>
        public void AddImageColumn(string name, string caption)
        {
            AddImageColumn(name, caption, CMD_CELL_COPY, false);
        }
    }
}
