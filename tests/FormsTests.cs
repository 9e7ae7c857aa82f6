/*
 * Opens each form and control of the program on a live document window and fails with the name of
 * the first one that throws. Exceptions reach the shared static s_uiError either from the UI
 * thread's ThreadException handler or from the catch in Open. Open reads that field after each
 * form, clears it and rethrows, so each failure is tied to the form that caused it. A 200 ms timer
 * cancels any modal dialog so that Show calls which raise message boxes can return. The other
 * tests reach private members by reflection to check a string-table lookup, a profile save and a
 * grid divide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ElsaRix;
using MIRITIA.Resources;
using ValbeRel;
using ValbeRel.Document;
using ValbeRel.Document.Catasto;
using ValbeRel.Document.CAD;
using ValbeRel.Document.ImportExport;
using ValbeRel.Document.Settings;
using ValbeRel.Document.Survey;
using ValbeRel.Document.TPS;
using VectorDraw.Geometry;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdFigures;
using Xunit;

[Collection("UI")]
public class FormsTests
{
    /// <summary>
    /// Holds only the first UI-thread exception since Open last read it; both the handler and
    /// Open's catch keep an existing value rather than overwrite it.
    /// </summary>
    static Exception s_uiError;

    // Opens each form and user control of the program (MainForm aside: AppTests opens it) the way
    // its caller builds it, on a document window with a new document, and fails on the first
    // exception. Dialogs a form opens by itself (message boxes) are answered with Cancel.
    [Fact]
    public void EveryForm_OpensAndCloses()
    {
        // Later exceptions are dropped until Open clears the field, so the report names the first
        // failure only.
        Application.ThreadException += (s, e) => { if (s_uiError == null) s_uiError = e.Exception; };
        // A Windows Forms timer ticks on the message loop, so it still runs inside a modal
        // dialog's own loop and can close that dialog.
        Timer closer = new Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            // Setting DialogResult closes the form and changes Application.OpenForms, so the loop
            // walks a copy taken before any dialog is closed.
            foreach (Form f in new List<Form>(OpenForms())) if (f.Modal) f.DialogResult = DialogResult.Cancel;
        };
        closer.Start();
        // The finally stops the timer even when an Open call throws, so no closer keeps running
        // into the next test.
        try
        {
            MainForm main = new MainForm(new string[0]);
            // The program reads its data files from its own folder, which the test host is not.
            typeof(MainForm).GetField("m_sAppPath", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Path.GetDirectoryName(typeof(MainForm).Assembly.Location) + @"\");
            FormDocument docForm = new FormDocument();
            docForm.MdiParent = main;
            // A unique temp folder per run keeps Job.xpad and the exported files from meeting
            // files left by earlier runs.
            string dir = Path.Combine(Path.GetTempPath(), "forms-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            docForm.CreateNewDocument(false, Path.Combine(dir, "Job.xpad"), "");
            // dispose is false because the later forms are built on this window's document, CAD
            // control, survey and settings; the window is closed only at the end.
            Open("FormDocument", () => docForm, false);

            OfficeDocument doc = docForm.OfficeDocument;
            VectorDrawBaseControl cad = (VectorDrawBaseControl)typeof(FormDocument).GetField("m_cadMain", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(docForm);
            SurveyDocument survey = doc.ActiveSurvey;
            DocumentSettings settings = doc.DocumentSettings;
            // A closed 10 by 10 square polyline on the window's CAD document, made for
            // FormPrintEntity, which takes an entity to print.
            vdPolyline parcel = new vdPolyline();
            parcel.SetUnRegisterDocument(cad.ActiveDocument);
            parcel.setDocumentDefaults();
            foreach (double[] p in new[] { new[] { 0.0, 0.0 }, new[] { 10.0, 0.0 }, new[] { 10.0, 10.0 }, new[] { 0.0, 10.0 } })
                parcel.VertexList.Add(new gPoint(p[0], p[1], 0));
            // Without the close flag the last vertex (0,10) would not join the first (0,0), and
            // the shape would be three sides instead of four.
            parcel.Flag = VectorDraw.Professional.Constants.VdConstPlineFlag.PlFlagCLOSE;
            // Resource settings rooted in the temp folder, passed with a trailing separator.
            TResourceSettings resources = new TResourceSettings(dir + Path.DirectorySeparatorChar);
            ResourceGroup group = new ResourceGroup();

            Open("PickColorDialog", () => new MIRITIA.Components.CAD.Dialogs.PickColorDialog(MIRITIA.Components.CAD.Dialogs.PickColorDialogType.Full));
            Open("GridClipEditControl", () => { MIRITIA.Components.GridBase g = new MIRITIA.Components.GridBase(); g.AddClipAudioColumn("snd", "Audio"); return g; });
            Open("MIRITIAOfficeForm", () => new MIRITIAOfficeForm());
            Open("MIRITIAOfficeWizardForm", () => new MIRITIAOfficeWizardForm());
            Open("TfrmProgressBar", () => new TfrmProgressBar("XPAD-Office", "Connessione a XPAD-Office", null, null));
            Open("dlgMenuSelect", () => new dlgMenuSelect("Select desired measure mode", "Add new point", new List<dlgMenuItem> { new dlgMenuItem() }));
            Open("FormCustomizeResources", () => new FormCustomizeResources(resources));
            Open("FormEditGroup", () => new FormEditGroup(true, null, resources));
            Open("dlgEditResource", () => new dlgEditResource(true, group, null));
            Open("DialogCADSettings", () => new DialogCADSettings(cad, doc, DialogCADSettings.PAGE_SNAPGRID));
            Open("FormPrintEntity", () => new FormPrintEntity(parcel, settings));
            Open("DialogComuni", () => new DialogComuni(ComuniViewType.CodiceComune, "RM", "ROMA", ""));
            Open("DialogDatStat", () => new DialogDatStat(doc));
            Open("DialogExportDAT", () => new DialogExportDAT(doc, Path.Combine(dir, "Job.dat")));
            Open("DialogTipoAgg", () => new DialogTipoAgg(""));
            Open("FormNewDocument", () => new FormNewDocument("New", "Job", dir));
            Open("FormTemplates", () => new FormTemplates(TemplateDialogType.OpenDialog, "New", ""));
            Open("DialogExportDXF", () => new DialogExportDXF());
            Open("DialogImpExpInstrumentFormat", () => new DialogImpExpInstrumentFormat(doc, cad, true, false));
            Open("DialogImportDXF", () => new DialogImportDXF(survey));
            Open("DialogDocumentSettings", () => new DialogDocumentSettings(settings, survey));
            Open("DialogSurveySettings", () => new DialogSurveySettings(doc, settings, survey, false));
            Open("FormEditMeasure", () => new FormEditMeasure(FormMeasureType.frmMeasureTPS, doc));
            Open("FormEditParcel", () => new FormEditParcel(doc));
            Open("FormEditSurveyCode", () => new FormEditSurveyCode(doc));
            Open("FormEditTopoPoint", () => new FormEditTopoPoint(doc, false));
            Open("FormImpExpSurveyCodes", () => new FormImpExpSurveyCodes(true, survey));
            Open("FormSelectTopoPoints", () => new FormSelectTopoPoints("Selezione punto", SelectPointsType.TopoPoints, doc, ""));
            Open("FormShiftBaseGPS", () => new FormShiftBaseGPS(doc));
            Open("DialogImpExpTPS", () => new DialogImpExpTPS(true, doc, default(MIRITIA.MobileDeviceSync.ControllerType)));
            Open("FormInstrumentProfiles", () => new FormInstrumentProfiles(true));
            Open("FormManageFormats", () => new FormManageFormats(new MIRITIA.Instrument.TPSInstrument(100, null, false).TPS));
            Open("dlgEditProfileTPS", () => new dlgEditProfileTPS(true, null));
            Open("dlgOpenFilePrintfPC", () => new dlgOpenFilePrintfPC(dir, null));
            Open("ucTableMeasures", () => new ucTableMeasures(doc));
            Open("ucTablePoint", () => new ucTablePoint(doc, TablePointType.tableTopoPoints));
            Open("ucTableSurveyCode", () => new ucTableSurveyCode(doc));
            Open("FormFTPDialog", () => new ValbeRel.FTP.FormFTPDialog(ValbeRel.FTP.FTPDialogType.OpenDialog, "Open", new ArrayList { "XPAD (*.xpad)|*.xpad" }, true));
            // The ASCII import dialog is given this path, so the file must exist before the dialog
            // is built; it holds one semicolon-separated row.
            File.WriteAllText(Path.Combine(dir, "points.txt"), "1;100.0;200.0;10.0\r\n");
            Open("DialogImpExpASCII", () => new ValbeRel.ImportExport.DialogImpExpASCII(doc, cad, true, Path.Combine(dir, "points.txt"), ""));
            Open("DialogAskForRegistration", () => new ValbeRel.Misc.DialogAskForRegistration(false, 30));

            // The document window is closed before its MDI parent is disposed, and the folder is
            // removed last, after nothing in it is held open.
            docForm.Close();
            main.Dispose();
            Directory.Delete(dir, true);
        }
        finally
        {
            closer.Stop();
        }
    }

    // The program's texts come from its string table by id; the text passed beside the id is
    // not what is shown. The parcel tool compares typed options against these texts.
    [Fact]
    public void MlString_GivesTheTableText()
    {
        // The string-table class is found by name and its method is called statically with a null
        // target. Id 1132 with the fallback "x" returns "CHIUDI", which shows that the second
        // argument is not what comes back.
        MethodInfo mlString = typeof(MainForm).Assembly.GetType("MultiLang.ml").GetMethod("ml_string");
        Assert.Equal("CHIUDI", mlString.Invoke(null, new object[] { 1132, "x" }));
    }

    // A Bluetooth profile edited, a device search that finds nothing, then saved: the stored
    // device is kept.
    [Fact]
    public void EditProfileTPS_EmptySearchThenSave_KeepsStoredDevice()
    {
        ValbeRel.Misc.InstrumentProfile profile = new ValbeRel.Misc.InstrumentProfile();
        profile.ProfileName = "Zoom";
        profile.IDBrand = 0;
        profile.Brand = "ZalnoLix";
        profile.IDModel = 104;
        profile.Model = "Zoom 20/25/30";
        profile.CommunicationType = MIRITIA.Communication.CommunicationType.Bluetooth;
        profile.SetBTSettings("TPS-1", "", "00:11:22:33:44:55");
        using (dlgEditProfileTPS dlg = new dlgEditProfileTPS(false, profile))
        {
            // With no device found the search returns Cancel, which leaves the profile's stored
            // address in place for the save.
            Assert.Equal(DialogResult.Cancel, dlg.DiscoverBT(null, null));
            // The private SaveProfile writes the dialog's fields back into the profile; the
            // assertion then checks that the address survived.
            typeof(dlgEditProfileTPS).GetMethod("SaveProfile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, null);
        }
        Assert.Equal("00:11:22:33:44:55", profile.BTSettings.Address);
    }

    // The cell menu's divide with an integer divisor of 2 and a double divisor of 0, on an integer
    // and a double cell: the integer cell is halved, the double cell keeps its value.
    [Fact]
    public void GridDivide_ZeroDoubleDivisor_LeavesDoubleCells()
    {
        MIRITIA.Components.GridBase grid = new MIRITIA.Components.GridBase();
        grid.GridNavigator = new MIRITIA.Components.Navigator();
        grid.AddIntegerColumn("i", "I");
        grid.AddDoubleColumn("d", "D");
        // Cell 0 holds the integer 8 and cell 1 the double 3.0, in the order the columns were
        // added; both cells are selected so the command applies to each of them.
        DevComponents.DotNetBar.SuperGrid.GridRow row = new DevComponents.DotNetBar.SuperGrid.GridRow(8, 3.0);
        grid.PrimaryGrid.Rows.Add(row);
        row.Cells[0].IsSelected = true;
        row.Cells[1].IsSelected = true;
        BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
        // The private divisor editors are replaced with inputs that already hold the values, in
        // place of what the cell menu would show.
        typeof(MIRITIA.Components.GridBase).GetField("edtDivValueInt", any).SetValue(grid, new DevComponents.Editors.IntegerInput { Value = 2 });
        typeof(MIRITIA.Components.GridBase).GetField("edtDivValueDouble", any).SetValue(grid, new DevComponents.Editors.DoubleInput { Value = 0 });

        object divide = typeof(MIRITIA.Components.GridBase).GetField("CMD_CELL_NUMBER_DIVVALUE", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        typeof(MIRITIA.Components.GridBase).GetMethod("Execute_Command", any).Invoke(grid, new[] { divide });

        // 8 divided by the integer divisor 2 gives 4; the double cell, with divisor 0, keeps 3.0.
        Assert.Equal(new object[] { 4, 3.0 }, new[] { row.Cells[0].Value, row.Cells[1].Value });
    }

    /// <summary>
    /// Builds the control and shows it, wrapping a non-Form control in an 800 by 500 host form
    /// where it fills the client area. DoEvents lets Load and the first paint run, and their errors
    /// reach the handler. The form is then closed and disposed unless dispose is false, and any
    /// recorded error is thrown under the given name.
    /// </summary>
    static void Open(string name, Func<Control> make, bool dispose = true)
    {
        Form host = null;
        Control c = null;
        try
        {
            c = make();
            Form f = c as Form;
            if (f == null)
            {
                host = new Form { Width = 800, Height = 500 };
                c.Dock = DockStyle.Fill;
                host.Controls.Add(c);
                f = host;
            }
            f.Show();
            Application.DoEvents();
            if (dispose) f.Close();
            Application.DoEvents();
        }
        catch (Exception ex)
        {
            // An error the UI thread recorded first takes priority over this one.
            s_uiError = s_uiError ?? ex;
        }
        // Disposing the host also disposes the control it contains; with dispose false the caller
        // keeps ownership.
        if (dispose && c != null) (host ?? c).Dispose();
        // The field is cleared before the throw so the next Open starts without a stale error.
        Exception err = s_uiError;
        s_uiError = null;
        if (err != null) throw new Xunit.Sdk.XunitException(name + ": " + err);
    }

    /// <summary>
    /// Exposes Application.OpenForms as typed forms; the timer copies the result into a list before
    /// it closes anything.
    /// </summary>
    static IEnumerable<Form> OpenForms() { foreach (Form f in Application.OpenForms) yield return f; }
}
