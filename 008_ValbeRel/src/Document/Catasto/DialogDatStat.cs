/*
 * Edits the statistical data block of the active survey of an OfficeDocument in a modal form. The
 * constructor fills the pick lists and copies each stored value into its control. Only btnOK_Click
 * writes anything back, copying every control into the survey's data. The short form of the update
 * type is kept in m_sTipoAgg rather than in a control. It travels from SetForm through the
 * update-type picker to btnOK_Click, alongside the long form shown in edtTipoAgg.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MIRITIA.Components;
using DevComponents.DotNetBar;
using ValbeRel.Misc;

namespace ValbeRel.Document.Catasto
{
	public partial class DialogDatStat : DevComponents.DotNetBar.Metro.MetroForm
	{
		OfficeDocument m_doc;
        ArrayList lstProvince;
        /// <summary>
        /// Short description paired with the long text in edtTipoAgg; both must be updated together
        /// so the saved pair stays consistent.
        /// </summary>
        string m_sTipoAgg;

		public DialogDatStat(OfficeDocument document)
		{
			InitializeComponent();

            m_sTipoAgg = "";
			m_doc = document;
			SetForm();
		}


		private void SetForm()
		{
            lstProvince = new ArrayList();
            // lstProvince feeds both province lists and supplies the default work province below.
            TAppSettings.LoadProvince(MainForm.ApplicationPath, lstProvince, false);

            cbQualifica.AddItem("Geom.");
            cbQualifica.AddItem("P.Geom.");
            cbQualifica.AddItem("Agr. iscr. all’Albo prof. e Coll.");
            cbQualifica.AddItem("Agr. non iscr. all’Albo prof. e Coll.");
            cbQualifica.AddItem("P.Agr.");
            cbQualifica.AddItem("Agr. a tempo indeterminato");
            cbQualifica.AddItem("Agr. a tempo determinato");
            cbQualifica.BackColor = Color.White;

            cbProvincia.AddItem(lstProvince);
            cbProvincia.BackColor = Color.White;

            cbProvLavoro.AddItem(lstProvince);
            cbProvLavoro.BackColor = Color.White;

			//Pagina1
            edtDate.Value = m_doc.ActiveSurvey.DatiStatistici.Date;

			edtProtocol.Value = m_doc.ActiveSurvey.DatiStatistici.Protocollo;			

			edtTecnico.Text = m_doc.ActiveSurvey.DatiStatistici.Tecnico;

			// With no stored qualification, index 3 selects the fourth entry added above.
			if (m_doc.ActiveSurvey.DatiStatistici.Qualifica != "")
				cbQualifica.Text = m_doc.ActiveSurvey.DatiStatistici.Qualifica;
			else
				cbQualifica.ItemIndex = 3;

			cbProvincia.Text = m_doc.ActiveSurvey.DatiStatistici.Provincia;

			// With no stored work province, the first loaded province is used, so lstProvince must
			// then hold at least one entry or the indexing throws.
			if (m_doc.ActiveSurvey.DatiStatistici.ProvinciaLavoro != "")
				cbProvLavoro.Text = m_doc.ActiveSurvey.DatiStatistici.ProvinciaLavoro;
			else cbProvLavoro.Text = (string)lstProvince[0];

			//Pagina2
            cbPrecLin.AddItem("10");
            cbPrecLin.AddItem("20");
            cbPrecLin.BackColor = Color.White;

            cbPrecAng.AddItem("20");
            cbPrecAng.AddItem("30");
            cbPrecAng.BackColor = Color.White;

			// These are filled only after cbProvLavoro is set, because its TextChanged handler
			// blanks both fields.
			edtCodComune.Text = m_doc.ActiveSurvey.DatiStatistici.CodComune;
			
			edtComune.Text = m_doc.ActiveSurvey.DatiStatistici.Comune;
		
			edtFoglio.Text = m_doc.ActiveSurvey.DatiStatistici.Foglio;

			edtMappale.Text = m_doc.ActiveSurvey.DatiStatistici.Mappali;

			edtQuota.Value = m_doc.ActiveSurvey.DatiStatistici.QuotaMedia;

			edtEstMedia.Value = m_doc.ActiveSurvey.DatiStatistici.EstMedia;

			
			//Pagina3
            m_sTipoAgg = m_doc.ActiveSurvey.DatiStatistici.TipoAggShort;
			edtTipoAgg.Text = m_doc.ActiveSurvey.DatiStatistici.TipoAggLong;
			edtNote.Text = m_doc.ActiveSurvey.DatiStatistici.Nota;
			cbPrecLin.Text = m_doc.ActiveSurvey.DatiStatistici.PrecLin.ToString();
			cbPrecAng.Text = m_doc.ActiveSurvey.DatiStatistici.PrecAng.ToString();

            // The designer selects tab 2. Resetting to the first tab before the handler is
            // attached keeps this selection from running the elevation auto-calculation.
            tabMain.SelectedTabIndex = 0;
            tabMain.SelectedTabChanged += new EventHandler<SuperTabStripSelectedTabChangedEventArgs>(tabMain_SelectedTabChanged);
		}




		private void btnOK_Click(object sender, EventArgs e)
		{
            m_doc.ActiveSurvey.DatiStatistici.Date      = edtDate.Value;
            m_doc.ActiveSurvey.DatiStatistici.Protocollo = edtProtocol.Value;
            m_doc.ActiveSurvey.DatiStatistici.Tecnico   = edtTecnico.Text;
            m_doc.ActiveSurvey.DatiStatistici.Qualifica = cbQualifica.Text;
            m_doc.ActiveSurvey.DatiStatistici.Provincia = cbProvincia.Text;
            m_doc.ActiveSurvey.DatiStatistici.ProvinciaLavoro = cbProvLavoro.Text;
            m_doc.ActiveSurvey.DatiStatistici.CodComune = edtCodComune.Text;
            m_doc.ActiveSurvey.DatiStatistici.Comune    = edtComune.Text;
            m_doc.ActiveSurvey.DatiStatistici.Foglio    = edtFoglio.Text;
            m_doc.ActiveSurvey.DatiStatistici.Mappali   = edtMappale.Text;
            m_doc.ActiveSurvey.DatiStatistici.QuotaMedia = edtQuota.Value;
            m_doc.ActiveSurvey.DatiStatistici.EstMedia = edtEstMedia.Value;
            m_doc.ActiveSurvey.DatiStatistici.TipoAggShort = m_sTipoAgg;
            m_doc.ActiveSurvey.DatiStatistici.TipoAggLong  = edtTipoAgg.Text;
            m_doc.ActiveSurvey.DatiStatistici.Nota     = edtNote.Text;
            // The precision lists offer only whole numbers, which are parsed and narrowed to short
            // for storage.
            m_doc.ActiveSurvey.DatiStatistici.PrecLin  = (short)LorleTor.Common.StringToInt(cbPrecLin.Text);
            m_doc.ActiveSurvey.DatiStatistici.PrecAng  = (short)LorleTor.Common.StringToInt(cbPrecAng.Text);
		}

        /// <summary>
        /// Normalizes the sheet number to three digits plus an optional trailing letter. A trailing
        /// A to Z is split off as a suffix, and the rest is left-padded with zeros and cut to its
        /// first three characters. For example, "7A" becomes "007A" and "1234" becomes "123". The
        /// field forces upper case, so a typed lowercase letter also counts as a suffix. Empty text
        /// is left as is.
        /// </summary>
        private void edtFoglio_Leave(object sender, EventArgs e)
        {
            if (edtFoglio.Text.Length > 0)
            {
                string sSuffix, sNum;
                if (edtFoglio.Text[edtFoglio.Text.Length - 1] >= 'A' && edtFoglio.Text[edtFoglio.Text.Length - 1] <= 'Z')
                {
                    sSuffix=edtFoglio.Text[edtFoglio.Text.Length - 1] + "";
                    sNum= edtFoglio.Text.Substring(0, edtFoglio.Text.Length - 1);
                }
                else
                {
                    sSuffix = "";
                    sNum=edtFoglio.Text;
                }

                sNum = sNum.PadLeft(3,'0');

                sNum = sNum.Substring(0, 3) + sSuffix;

                edtFoglio.Text = sNum;
            }
        }

        /// <summary>
        /// Averages Origin.x over the points whose name starts with "LM0" and that have XYZData.
        /// For example, x values of 10 and 14 give 12. When no point qualifies, the field keeps its
        /// current value.
        /// </summary>
        private void btnCalc_Click(object sender, EventArgs e)
        {
            double dAVG = 0, dCnt = 0;

            for (int i = 0; i < m_doc.ActiveSurvey.TopoPoints.Count; i++)
            {
                ValbeRel.Document.Survey.TopoPoint tp = m_doc.ActiveSurvey.TopoPoints[i];

                if (tp.PointName.IndexOf("LM0") == 0)
                if (tp.XYZData)
                {
                    dAVG += tp.Origin.x;
                    dCnt++;
                }
            }

            if (dCnt > 0)
                edtEstMedia.Value = dAVG / dCnt;
        }

        private void edtCodComune_ButtonCustomClick(object sender, EventArgs e)
        {
            // The picker is scoped to the province abbreviation looked up from the work province.
            // On OK it returns both code and name, so the two fields always change together.
            DialogComuni oDlg = new DialogComuni(ComuniViewType.CodiceComune, TAppSettings.GetSiglaProvincia(MainForm.ApplicationPath, cbProvLavoro.Text), cbProvLavoro.Text, edtCodComune.Text);
            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                edtCodComune.Text = oDlg.CodComune;
                edtComune.Text = oDlg.Comune;
            }
            oDlg.Close();
            oDlg.Dispose();
        }

        private void edtComune_ButtonCustomClick(object sender, EventArgs e)
        {
            // Same as the code picker except for the view type, which lists by name first.
            DialogComuni oDlg = new DialogComuni(ComuniViewType.ComuneCodice, TAppSettings.GetSiglaProvincia(MainForm.ApplicationPath, cbProvLavoro.Text), cbProvLavoro.Text, edtCodComune.Text);
            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                edtCodComune.Text = oDlg.CodComune;
                edtComune.Text = oDlg.Comune;
            }
            oDlg.Close();
            oDlg.Dispose();
        }

        void tabMain_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Fills the average automatically only when both elevation values are still zero, so
            // values already entered or loaded are not overwritten.
            if (tabMain.SelectedTab == tabItemQuota)
            {
                if (edtQuota.Value == 0 && edtEstMedia.Value == 0)
                {
                    btnCalc_Click(btnCalc, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Any municipality picked earlier belonged to the previous province, so both fields are
        /// cleared and must be picked again.
        /// </summary>
        private void cbProvLavoro_TextChanged(object sender, EventArgs e)
        {
            edtCodComune.Text = "";
            edtComune.Text = "";
        }

        /// <summary>
        /// These fields are read-only, so a click anywhere in them opens the same picker as their
        /// button.
        /// </summary>
        private void edtCodComune_MouseDown(object sender, MouseEventArgs e)
        {
            edtCodComune_ButtonCustomClick(edtCodComune, EventArgs.Empty);
        }

        private void edtComune_MouseDown(object sender, MouseEventArgs e)
        {
            edtComune_ButtonCustomClick(edtComune, EventArgs.Empty);
        }

        private void edtTipoAgg_ButtonCustomClick_1(object sender, EventArgs e)
        {
            // The picker starts from the current long text. On OK both descriptions are replaced,
            // and the tooltip shows the full long text.
            DialogTipoAgg oDlg = new DialogTipoAgg(edtTipoAgg.Text);
            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                m_sTipoAgg = oDlg.TipoAggShortDesc;
                edtTipoAgg.Text = oDlg.TipoAggLongDesc;
                edtTipoAgg.ToolTipText =  edtTipoAgg.Text;
            }
            oDlg.Close();
            oDlg.Dispose();
        }

        private void edtTipoAgg_MouseDown(object sender, MouseEventArgs e)
        {
            edtTipoAgg_ButtonCustomClick_1(edtTipoAgg, EventArgs.Empty);
        }
	}
}
