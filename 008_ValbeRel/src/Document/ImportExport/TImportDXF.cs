/*
 * Imports a DXF drawing into the active CAD document and turns chosen parts of it into survey
 * points. Each public entry point first gets a local file path, either given directly, picked in a
 * local or remote dialog, or copied from a connected device. It then reads the import options
 * through DefineImportOptions and runs ImportProc inside a progress dialog through
 * InsertDXFAsBlock. ImportProc loads the file as a block, inserts and explodes it, and records the
 * layout entity count just before the explode, so that ConvertTopoPoints,
 * InsertTopoPointsFromDrawing and SaveTopoPoints scan the layout only from that index onward.
 * Those three steps share m_lstPoints, which collects TopoPoint objects, is deduplicated and
 * named, and is finally written to the active survey.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MultiLang;
using ElsaRix;
using LorleTor;
using DevComponents.DotNetBar;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.ObjectSnaps;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.Control;
using ValbeRel.Document.Survey;

namespace ValbeRel.Document.ImportExport
{
	#region Public classes

	/// <summary>
	/// One instance carries the state of an import between its steps: the file path, the options
	/// copied from the dialog, the index where entity scans start, and the collected points.
	/// </summary>
	public class TImportDXF
	{
		// Declarate local variables
		string m_sFileName;
        OfficeDocument m_doc;
        VectorDrawBaseControl m_cadMain;
        List<TopoPoint> m_lstPoints;
        /// <summary>
        /// Index into the active layout's entity list where the post-explode scans begin;
        /// ImportProc sets it to the entity count after the insert is added and before it is
        /// exploded.
        /// </summary>
        int m_iStartEntity;
        /// <summary>
        /// These options are copied from DialogImportDXF in DefineImportOptions and stay false
        /// until that dialog is accepted.
        /// </summary>
        bool m_bPointsToTopoPoints;
        bool m_bBlocksToTopoPoints;
        bool m_bPointsOnDrawing;
        bool m_bPointNameRecognition;
        /// <summary>
        /// Code and description given to every TopoPoint built by AddTopoPoint.
        /// </summary>
        string m_sDefaultCode;
        string m_sDefaultDesc;
        /// <summary>
        /// Name given to the first point still unnamed after text recognition in SaveTopoPoints;
        /// later unnamed points take the survey's next name instead.
        /// </summary>
        string m_sStartTopoName;
        /// <summary>
        /// Set from the CreateNewDocWithFolder setting when the options are accepted, so the copy
        /// to the import folder needs that setting on at both moments.
        /// </summary>
        bool m_CopyDxfFile;

        public TImportDXF(VectorDrawBaseControl cadMain, OfficeDocument doc)
		{
			// Assigns local variables
			m_sFileName = "";
            m_doc = doc;
            m_cadMain = cadMain;
            m_lstPoints = new List<TopoPoint>();
            m_iStartEntity = 0;
            m_bPointsToTopoPoints = false;
            m_bBlocksToTopoPoints = false;
            m_bPointsOnDrawing = false;
            m_bPointNameRecognition = false;
            m_sDefaultCode = "";
            m_sDefaultDesc="";
            m_sStartTopoName = "";
            m_CopyDxfFile = false;
        }
		#region Public functions

		/// <summary>
		/// Imports a path supplied by the caller and leaves that file in place. Returns true only
		/// when the options dialog is accepted and the progress dialog closes with OK.
		/// </summary>
		public bool Execute(string filename)
		{
            bool retVal = false;

            // Get dxf filename
            m_sFileName = filename;

            // Get import options
            if (DefineImportOptions())
            {
                // Import dxf file to base drawing as block and open dialog to select blocks and points
                if (InsertDXFAsBlock())
                {
                    retVal = true;
                    //Guarda una copia del dxf en la carpeta asociada al documento seleccionado
                    if (MainForm.ApplicationSettings.CreateNewDocWithFolder && m_CopyDxfFile)
                    {
                        // Copies the source DXF into the document's import folder after a
                        // successful import.
                        m_doc.SaveFileToDocumentFolder(m_sFileName,OfficeDocumentFolder.folderImport);
                    }
                }
            }

            return retVal;
		}

        /// <summary>
        /// The chosen device file is first copied into the local application data folder. That
        /// local copy is deleted at the end whether or not the import succeeded.
        /// </summary>
        public bool ExecuteFromController()
        {
            bool retVal = false;

            // Get filename
            m_sFileName = SelectFileFromDeviceController();
            // An empty name means the device dialog was not confirmed or the copy to the PC
            // failed.
            if (m_sFileName.Length > 0)
            {
                // Get import options
                if (DefineImportOptions())
                {
                    // Import dxf file to base drawing as block and open dialog to select blocks and points
                    if (InsertDXFAsBlock())
                    {
                        retVal = true;
                        //Guarda una copia del dxf en la carpeta asociada al documento seleccionado
                        if (MainForm.ApplicationSettings.CreateNewDocWithFolder && m_CopyDxfFile)
                        {
                            m_doc.SaveFileToDocumentFolder(m_sFileName,OfficeDocumentFolder.folderImport);
                        }
                    }
                }
                // Deletion comes after the copy to the import folder above, so that copy is still
                // made from the local file.
                if (File.Exists(m_sFileName))
                    File.Delete(m_sFileName);
            }
            return retVal;
        }

        /// <summary>
        /// Picks the file through SelectFile. For a remote file, the downloaded local copy is
        /// deleted only after a successful import.
        /// </summary>
        public bool Execute(bool remoteFile, string folder)
        {
            bool retVal = false;
            if (SelectFile(remoteFile, folder))
            {
                // Get import options
                if (DefineImportOptions())
                {
                    // Import dxf file to base drawing as block and open dialog to select blocks and points
                    if (InsertDXFAsBlock())
                    {
                        retVal = true;
                        //Guarda una copia del dxf en la carpeta asociada al documento seleccionado
                        if (MainForm.ApplicationSettings.CreateNewDocWithFolder && m_CopyDxfFile)
                        {
                            m_doc.SaveFileToDocumentFolder(m_sFileName,OfficeDocumentFolder.folderImport);
                        }
                        if (remoteFile && File.Exists(m_sFileName))
                            File.Delete(m_sFileName);
                    }
                }
            }
            return retVal;
        }

		#endregion
		
		#region Private functions
		
		/// <summary>
		/// Sets m_sFileName to a local path and returns true on success. For remote files it logs
		/// in with the stored credentials, lets the user choose a DXF, and downloads it into the
		/// local application data folder under the same relative name. For local files it shows a
		/// standard open dialog starting at path.
		/// </summary>
		private bool SelectFile(bool remoteFile, string path)
		{
			bool retVal = false;
			
			// Cleared first so that any failure or cancel leaves an empty name.
			m_sFileName = "";
			
            if (remoteFile)
            {
                string email = MainForm.ApplicationSettings.XPADCloud_Credential.Email;
                string password = MainForm.ApplicationSettings.XPADCloud_Credential.Password;
                bool autologin = MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin;
                bool rememberme = MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe;
                // Login takes the credential values by reference, and they are written back to the
                // settings only when login succeeds.
                if (MainForm.XPadFTP.Login(ref email, ref password, ref autologin, ref rememberme))
                {
                    MainForm.ApplicationSettings.XPADCloud_Credential.Email = email;
                    MainForm.ApplicationSettings.XPADCloud_Credential.Password = password;
                    MainForm.ApplicationSettings.XPADCloud_Credential.AutoLogin = autologin;
                    MainForm.ApplicationSettings.XPADCloud_Credential.RememberMe = rememberme;
                    if (MainForm.XPadFTP.OpenDialog(ml.ml_string(1025, "Import DXF"), "DXF file (*.dxf)|*.dxf", false, out m_sFileName))
                    {
                        if (MainForm.XPadFTP.DownLoadFile(m_sFileName,
                                                          MainForm.LocalApplicationData + m_sFileName, true))
                        {
                            // From here on the path points at the downloaded local copy, which
                            // later steps read and may delete.
                            m_sFileName = MainForm.LocalApplicationData + m_sFileName;
                            retVal = true;
                        }
                    }
                }
            }
            else
            {
                OpenFileDialog OpenFileDialog1 = new OpenFileDialog();

                OpenFileDialog1.Title = ml.ml_string(1025, "Import DXF");
                OpenFileDialog1.Filter = "DXF file (*.dxf)|*.dxf";
                OpenFileDialog1.FilterIndex = 1;
                OpenFileDialog1.DefaultExt = "dxf";
                OpenFileDialog1.CheckFileExists = true;
                OpenFileDialog1.CheckPathExists = true;
                OpenFileDialog1.InitialDirectory = path;

                if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //Check if the file name specified by the user
                    m_sFileName = OpenFileDialog1.FileName;
                    retVal = true;
                }
                // The dialog is disposed whether or not the user confirmed.
                OpenFileDialog1.Dispose();
           }
			return retVal;
		}

        /// <summary>
        /// Returns the local path of a copy of a DXF chosen on the connected device, or an empty
        /// string when the dialog is not confirmed or the copy fails. The dialog opens in the
        /// recent folder stored for the current controller name.
        /// </summary>
        private string SelectFileFromDeviceController()
        {
            string InitialDir = MainForm.ApplicationSettings.GetControllerRecentFolder(MainForm.ActiveSyncManager.ControllerName, "");
            string filename = "";
            Bitmap bitmap = ValbeRel.Properties.Resources.DXF32;
            if (MainForm.ActiveSyncManager.OpenFileDialog(InitialDir, out filename, "Archivos DXF(*.dxf)|*.dxf", bitmap) == DialogResult.OK)
            {
                // Only the device file's name is kept, so a device path ending in "site1.dxf"
                // becomes LocalApplicationData + "site1.dxf", replacing any local file of that
                // name.
                if (MainForm.ActiveSyncManager.CopyFileDeviceToPC(filename, MainForm.LocalApplicationData + Path.GetFileName(filename), true))
                    filename = MainForm.LocalApplicationData + Path.GetFileName(filename);
                else
                    filename = "";
            }
			return filename;
        }

        /// <summary>
        /// Shows the options dialog for the active survey. The fields are overwritten only on OK;
        /// otherwise they keep their previous values and false stops the import.
        /// </summary>
        private bool DefineImportOptions()
        {
            bool retVal = false;

            DialogImportDXF dlgImport = new DialogImportDXF(m_doc.ActiveSurvey);
            if (dlgImport.ShowDialog() == DialogResult.OK)
            {
                m_bPointsToTopoPoints = dlgImport.PointsToTopoPoints;
                m_bBlocksToTopoPoints = dlgImport.BlocksToTopoPoints;
                m_bPointsOnDrawing = dlgImport.PointsOnDrawing;
                m_bPointNameRecognition = dlgImport.SearchPointName;
                m_sDefaultCode = dlgImport.PointDefaultCode;
                m_sDefaultDesc = dlgImport.PointDefaultDesc;
                m_sStartTopoName = dlgImport.PointStartName;
                m_CopyDxfFile = MainForm.ApplicationSettings.CreateNewDocWithFolder;
                retVal = true;
            }
            dlgImport.Dispose();
            return retVal;
        }
        
        /// <summary>
        /// Runs ImportProc through the progress dialog with a null parameter, and reports success
        /// only when that dialog closes with OK.
        /// </summary>
        private bool InsertDXFAsBlock()
        {
            bool retVal = false;

            // Create progress bar
            TfrmProgressBar dlgProgressBar = new TfrmProgressBar(ml.ml_string(1026, "Import DXF"), ml.ml_string(1027, "Importing DXF drawing..."), this.ImportProc, null);

            retVal = (dlgProgressBar.ShowDialog() == DialogResult.OK);

            dlgProgressBar.Dispose();

            return retVal;
        }

        /// <summary>
        /// Callback for the progress dialog. It returns OK only when the DXF was loaded, inserted
        /// and exploded and the three point steps ran. EndUpdate is in finally, so it follows
        /// BeginUpdate even when a step throws; the empty catch swallows any exception, leaving the
        /// result as it stood.
        /// </summary>
        public DialogResult ImportProc(TfrmProgressBar form, object parameter)
        {
            DialogResult retVal = DialogResult.Cancel;
            // Begin Update on block's editor
            m_doc.ActiveSurvey.BeginUpdate();
            try
            {
                // Add block from file with overwrite
                form.ProgressBarText = ml.ml_string(1028, "Importing block...");
                form.ProgressBarValue = 10;
                vdBlock NewBlock = m_cadMain.ActiveDocument.Blocks.AddFromFile(m_sFileName, true);
                // A null block means the file could not be loaded, and only the final error
                // message is shown.
                if (NewBlock != null)
                {
                    form.ProgressBarText = ml.ml_string(1029, "Inserting block...");
                    form.ProgressBarValue = 25;
                    if (m_cadMain.ActiveDocument.CommandAction.CmdInsert(NewBlock.Name, new gPoint(0, 0, 0), 1.0, 1.0, 0.0))
                    {
                        // Reads the last layout entity as the insert CmdInsert just added. If it
                        // is not a vdInsert, the as-cast gives null and the error branch runs.
                        vdInsert vInsert = m_cadMain.ActiveDocument.ActiveLayOut.Entities[m_cadMain.ActiveDocument.ActiveLayOut.Entities.Count-1] as vdInsert;
                        if (vInsert != null)
                        {
                            form.ProgressBarValue = 50;
                            // Scanning from this count, rather than from zero, keeps the later
                            // steps off the entities that were in the drawing before the import.
                            m_iStartEntity = m_cadMain.ActiveDocument.ActiveLayOut.Entities.Count;
                            if (m_cadMain.ActiveDocument.CommandAction.CmdExplode(vInsert))
                            {
                                form.ProgressBarText = ml.ml_string(1030, "Converting points to toppo points...");
                                form.ProgressBarValue = 60;
                                ConvertTopoPoints();
                                form.ProgressBarText = ml.ml_string(1031, "Inserting toppo points from drawing...");
                                form.ProgressBarValue = 70;
                                InsertTopoPointsFromDrawing();
                                form.ProgressBarText = ml.ml_string(1032, "Saving toppo points...");
                                form.ProgressBarValue = 80;
                                SaveTopoPoints();
                                retVal = DialogResult.OK;
                            }
                            else
                            {
                                DevComponents.DotNetBar.MessageBoxEx.Show(Form.ActiveForm, ml.ml_string(1033, "Error on exploding DXF block..."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Remove vInsert from doc
                                bool RemoveInsert = m_cadMain.ActiveDocument.ActiveLayOut.Entities.RemoveItem(vInsert);
                            }
                        }
                        else
                        {
                            DevComponents.DotNetBar.MessageBoxEx.Show(Form.ActiveForm, ml.ml_string(1034, "Error on inserting DXF block...\nErrors found in dwg/dxf structure. Try to make the dxf clean with Autocad (audit command) or use dxf 2000 format"), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        DialogResult Answer = DevComponents.DotNetBar.MessageBoxEx.Show(Form.ActiveForm, ml.ml_string(1034, "Error on inserting DXF block...\nErrors found in dwg/dxf structure. Try to make the dxf clean with Autocad (audit command) or use dxf 2000 format"), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    //Remove block
                    bool RemoveBlock = m_cadMain.ActiveDocument.Blocks.RemoveItem(NewBlock);
                    form.ProgressBarText = ml.ml_string(1035, "Import complete.");
                    form.ProgressBarValue = 100;
                    // Holds the 100% state for half a second before returning.
                    System.Threading.Thread.Sleep(500);
                }
                else
                {
                    DialogResult Answer = DevComponents.DotNetBar.MessageBoxEx.Show(Form.ActiveForm, ml.ml_string(1036, "Error on importing DXF drawing as block..."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
            }
            finally
            {
                // End block update
                m_doc.ActiveSurvey.EndUpdate();
            }
            return retVal;
        }

        /// <summary>
        /// Turns vdPoint entities, vdInsert entities or both, found from m_iStartEntity onward,
        /// into TopoPoints according to the two options. Each converted entity is removed from the
        /// layout.
        /// </summary>
        private void ConvertTopoPoints()
        {
            // Reviso si se quiere hacer la conversión de puntos a puntos topográficos
            if (m_bPointsToTopoPoints || m_bBlocksToTopoPoints)
            {
                //Recorro las entidades del dxf importado
                vdPoint vPoint;
                vdInsert vInsert;
                int I=m_iStartEntity;
                while (I<m_cadMain.ActiveDocument.ActiveLayOut.Entities.Count)
                {
                    vPoint=m_cadMain.ActiveDocument.ActiveLayOut.Entities[I] as vdPoint;
                    if (m_bPointsToTopoPoints && vPoint!=null)
                    {
                        AddTopoPoint(vPoint.InsertionPoint, vPoint.Layer, vPoint.PenColor);
                        m_cadMain.ActiveDocument.ActiveLayOut.Entities.RemoveAt(I);
                    }
                    else
                    {
                        vInsert=m_cadMain.ActiveDocument.ActiveLayOut.Entities[I] as vdInsert;
                        if (m_bBlocksToTopoPoints && vInsert != null)
                        {
                            AddTopoPoint(vInsert.InsertionPoint, vInsert.Layer, vInsert.PenColor);
                            m_cadMain.ActiveDocument.ActiveLayOut.Entities.RemoveAt(I);
                        }
                        else
                            I++;
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds a TopoPoint for the active survey with XYZData on, the given position, layer and
        /// colour, and the default code and description. It appends the point to m_lstPoints
        /// without saving it; names are assigned later in SaveTopoPoints.
        /// </summary>
        private void AddTopoPoint(gPoint point, vdLayer layer, vdColor color)
        {
            TopoPoint vTopoPoint = new TopoPoint(m_doc.ActiveSurvey);
            vTopoPoint.BeginUpdate();
            vTopoPoint.XYZData = true;
            vTopoPoint.Origin = point;
            vTopoPoint.Layer = layer;
            vTopoPoint.PenColor = color;
            vTopoPoint.PointCode = m_sDefaultCode;
            vTopoPoint.PointDesc = m_sDefaultDesc;
            vTopoPoint.PointType = LorleTor.PointType.ptTopoPoint;
            vTopoPoint.EndUpdate(false);
            m_lstPoints.Add(vTopoPoint);
        }

        private void InsertTopoPointsFromDrawing()
        {
            // Reviso si se quiere importar puntos topográficos de los dibujos contenidos
            if (m_bPointsOnDrawing)
            {
                //Recorro las entidades del dxf importado
                int I = m_iStartEntity;
                while (I < m_cadMain.ActiveDocument.ActiveLayOut.Entities.Count)
                {
                    if (m_cadMain.ActiveDocument.ActiveLayOut.Entities[I]._TypeName == "vdLine")
                        TopoPointsOnLine(m_cadMain.ActiveDocument.ActiveLayOut.Entities[I] as vdLine);
                    else if (m_cadMain.ActiveDocument.ActiveLayOut.Entities[I]._TypeName == "vdCircle")
                        TopoPointsOnCircle(m_cadMain.ActiveDocument.ActiveLayOut.Entities[I] as vdCircle);
                    else if (m_cadMain.ActiveDocument.ActiveLayOut.Entities[I]._TypeName == "vdArc")
                        TopoPointsOnArc(m_cadMain.ActiveDocument.ActiveLayOut.Entities[I] as vdArc);
                    else if (m_cadMain.ActiveDocument.ActiveLayOut.Entities[I]._TypeName == "vdPolyline")
                        TopoPointsOnPolyline(m_cadMain.ActiveDocument.ActiveLayOut.Entities[I] as vdPolyline);
                    I++;
                }
            }
        }

        /// <summary>
        /// Both ends are added, so lines that share an end give coincident points, which
        /// SaveTopoPoints later drops within its tolerance.
        /// </summary>
        private void TopoPointsOnLine(vdLine vLine)
        {
            AddTopoPoint(vLine.StartPoint, vLine.Layer, vLine.PenColor);
            AddTopoPoint(vLine.EndPoint, vLine.Layer, vLine.PenColor);
        }

        /// <summary>
        /// Only the centre is taken from a circle.
        /// </summary>
        private void TopoPointsOnCircle(vdCircle vCircle)
        {
            AddTopoPoint(vCircle.Center, vCircle.Layer, vCircle.PenColor);
        }

        /// <summary>
        /// An arc gives its start and end points, not its centre.
        /// </summary>
        private void TopoPointsOnArc(vdArc vArc)
        {
            AddTopoPoint(vArc.getStartPoint(), vArc.Layer, vArc.PenColor);
            AddTopoPoint(vArc.getEndPoint(), vArc.Layer, vArc.PenColor);
        }

        /// <summary>
        /// Every vertex is added in list order; coincident vertices give duplicates that are
        /// handled in SaveTopoPoints.
        /// </summary>
        private void TopoPointsOnPolyline(vdPolyline vPolyline)
        {
            for (int I = 0; I < vPolyline.VertexList.Count; I++)
            {
                AddTopoPoint(vPolyline.VertexList[I].VertexPoint, vPolyline.Layer, vPolyline.PenColor);
            } 
        }

        /// <summary>
        /// Drops near-duplicate points, optionally names points from nearby text, fills in the
        /// remaining names, then adds every remaining point to the active survey. The duplicate
        /// pass compares each point only with the one examined just before it, so it relies on the
        /// first sort bringing coincident points together. The second sort, by handle, sets the
        /// order in which start and next names are handed out.
        /// </summary>
        private void SaveTopoPoints()
        {
            // Inicializa el arreglo de puntos estandarizado
            int I;
            TXYZPoint PointXYZ = new TXYZPoint();
            IComparer<TopoPoint> topoPointsComparer = new TopoPointsSortClass();
            m_lstPoints.Sort(topoPointsComparer);
            // Organiza el arreglo para buscar puntos duplicados y eliminarlos
            // Búsqueda los puntos duplicados y los elimina
            I=0;
            TopoPoint topoPoint;
            TXYZPoint PreviousPoint= new TXYZPoint();
            while (I < m_lstPoints.Count)
            {
                topoPoint=m_lstPoints[I];
                PointXYZ.X=topoPoint.Origin.x;
                PointXYZ.Y=topoPoint.Origin.y;
                PointXYZ.Z.Value=topoPoint.Origin.z;
                PointXYZ.Z.IsValue=topoPoint.HasPointElevation;
                if (I > 0)
                {
                    if (Maths.SamePoint(PointXYZ, PreviousPoint, 0.001))
                    {
                        m_lstPoints.RemoveAt(I);
                    }
                    else
                        I++;
                }
                else
                    I++;
                PreviousPoint = PointXYZ;
            }

            IComparer<TopoPoint> topoPointsComparerByHandle = new TopoPointsSortClassByHandle();
            m_lstPoints.Sort(topoPointsComparerByHandle);
            // Buscar el nombre de cada punto
            vdText vText;
            vdMText vMText;
            string PointName;
            int ClosestIndex;
            double MinDist;
            int J;
            double Dist;
            if (m_bPointNameRecognition)
            {
                I = m_iStartEntity;
                while (I < m_cadMain.ActiveDocument.ActiveLayOut.Entities.Count)
                {
                    PointName = "";
                    PointXYZ.X = 0;
                    PointXYZ.Y = 0;
                    vText = m_cadMain.ActiveDocument.ActiveLayOut.Entities[I] as vdText;
                    if (vText != null)
                    {
                        PointName = vText.TextString;
                        PointXYZ.X = vText.InsertionPoint.x;
                        PointXYZ.Y = vText.InsertionPoint.y;
                        PointXYZ.Z.Value = vText.InsertionPoint.z;
                        PointXYZ.Z.IsValue = true;
                    }
                    else
                    {
                        vMText = m_cadMain.ActiveDocument.ActiveLayOut.Entities[I] as vdMText;
                        if (vMText != null)
                        {
                            PointName = vMText.TextString;
                            PointXYZ.X = vMText.InsertionPoint.x;
                            PointXYZ.Y = vMText.InsertionPoint.y;
                            PointXYZ.Z.Value = vMText.InsertionPoint.z;
                            PointXYZ.Z.IsValue = true;
                        }
                    }
                    if (PointName.Length > 0)
                    {
                        ClosestIndex = -1;
                        // The starting minimum acts as the search radius: a point is matched only
                        // when its distance is strictly below 10 drawing units.
                        MinDist = 10;
                        for (J = 0; J < m_lstPoints.Count; J++)
                        {
                            topoPoint=m_lstPoints[J];
                            Dist = Maths.Distance2D(topoPoint.Origin.x, topoPoint.Origin.y, PointXYZ.X, PointXYZ.Y);
                            if (Dist < MinDist)
                            {
                                MinDist = Dist;
                                ClosestIndex = J;
                            }
                        }
                        if (ClosestIndex >= 0)
                        {
                            topoPoint=m_lstPoints[ClosestIndex];
                            topoPoint.PointName = PointName;
                            m_cadMain.ActiveDocument.ActiveLayOut.Entities.RemoveAt(I);
                        }
                        else
                            I++;
                    }
                    else
                        I++;
                }
            }
            // Volvemos a darle números a todos los puntos
            bool bSkipStartName = true;
            // For example, with three unnamed points and start name "100", the first in handle
            // order becomes "100" and the other two take what GetNextPointName returns at that
            // moment. Every point, named or not, is then added to the survey.
            for (I = 0; I < m_lstPoints.Count; I++)
            {
                topoPoint=m_lstPoints[I];
                if (topoPoint.PointName.Length == 0)
                {
                    if (bSkipStartName)
                    {
                        topoPoint.PointName = m_sStartTopoName;
                        bSkipStartName = false;
                    }
                    else
                        topoPoint.PointName = m_doc.ActiveSurvey.GetNextPointName();
                }
                // Almacena los puntos en la base de datos
                m_doc.ActiveSurvey.AddTopoPoint(topoPoint, true, false, false);
            }
        }

		#endregion        	
	}
	
	#endregion

}
