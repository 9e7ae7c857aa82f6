/*
 * Shows and manages the voice message and photos attached to a survey measure in the edit form,
 * and keeps code descriptions, offset labels and derived distances in step with user input.
 * SetMessage stores the path of an existing WAV file in lblMessage.Tag. The play and delete
 * handlers read that path back from the Tag, so SetMessage must run for the current measure before
 * either button is used. SetPhoto fills the page slider with one picture page per image path of
 * the measure.
 */
using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorleTor;
using ElsaRix;
using MultiLang;
namespace ValbeRel.Document.Survey
{
	public partial class FormEditMeasure : MIRITIAOfficeForm
	{
		/// <summary>
		/// The Tag is cleared first, so a null measure or a missing file ends in the "no message"
		/// state. In the path, slashes in the point name become underscores: point "A/1" gives
		/// "...\Survey_1\snd_A_1.wav".
		/// </summary>
		private void SetMessage(Measure measure)
		{
			lblMessage.Tag = null;
			if (measure != null)
			{
				string text = m_doc.DocumentPath + "\\Survey_1\\snd_" + measure.PointName.Replace('/', '_') + ".wav";
				if (File.Exists(text))
				{
					lblMessage.Tag = text;
				}
			}
			if (lblMessage.Tag != null)
			{
				// Integer division truncates the shown length, so 2500 is displayed as 2.
				int soundLength = SoundInfo.GetSoundLength((string)lblMessage.Tag);
				lblMessage.Text = ml.ml_string(818, "Voice message: recorded ") + (soundLength / 1000).ToString() + ml.ml_string(819, " seconds");
				btnPlayMessage.Visible = true;
				btnDelMessage.Visible = true;
				return;
			}
			lblMessage.Text = ml.ml_string(820, "No voice message recorded for this point.");
			btnPlayMessage.Visible = false;
			btnDelMessage.Visible = false;
		}

		private void btnPlayMessage_Click(object sender, EventArgs e)
		{
			// PlaySync blocks until playback ends. Both buttons stay disabled meanwhile, and the
			// finally block re-enables them even if playing throws.
			SoundPlayer soundPlayer = new SoundPlayer((string)lblMessage.Tag);
			btnPlayMessage.Enabled = false;
			btnDelMessage.Enabled = false;
			try
			{
				soundPlayer.PlaySync();
			}
			finally
			{
				btnPlayMessage.Enabled = true;
				btnDelMessage.Enabled = true;
			}
		}

		private void btnDelMessage_Click(object sender, EventArgs e)
		{
			if (MessageBoxEx.Show(ml.ml_string(821, "Delete the voice message of this point?"), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The path is taken from the Tag before the UI is reset, so the file can still be
				// deleted afterwards. The file is removed only if it still exists.
				string messagePath = (string)lblMessage.Tag;
				lblMessage.Tag = null;
				lblMessage.Text = ml.ml_string(820, "No voice message recorded for this point.");
				btnPlayMessage.Visible = false;
				btnDelMessage.Visible = false;
				if (messagePath != null)
				{
					if (File.Exists(messagePath))
					{
						File.Delete(messagePath);
					}
				}
			}
		}

		/// <summary>
		/// Pages are laid out 435 px apart horizontally (x = 435 * i + 4), so the third image sits
		/// at x = 874.
		/// </summary>
		private void SetPhoto(Measure measure)
		{
			pageGallery.BackColor = pnlSketch.Style.BackColor;
			if (measure != null)
			{
				for (int i = 0; i < measure.MeasureImages.Length; i++)
				{
					DevComponents.DotNetBar.Controls.PageSliderPage pageSliderPage = new DevComponents.DotNetBar.Controls.PageSliderPage();
					pageSliderPage.Size = new Size(387, 226);
					pageSliderPage.Location = new Point(435 * i + 4, 4);
					pageSliderPage.BackColor = pageGallery.BackColor;
					PictureBox pictureBox = new PictureBox();
					pictureBox.Dock = DockStyle.Fill;
					pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
					pictureBox.BackColor = Color.Transparent;
					pictureBox.Load(measure.MeasureImages[i]);
					pageSliderPage.Controls.Add(pictureBox);
					pageGallery.Controls.Add(pageSliderPage);
				}
				// A first page is selected only when at least one image was added.
				if (measure.MeasureImages.Length > 0)
				{
					pageGallery.SelectedPageIndex = 0;
				}
			}
		}

		/// <summary>
		/// ItemIndex &gt;= 0 means an item is selected, and the same check is used by the GPS code
		/// handlers. Otherwise the description text is left as it was.
		/// </summary>
		private void edtTPSCode_SelectedIndexChanged()
		{
			if (edtTPSCode.ItemIndex >= 0)
			{
				edtTPSDescr.Text = m_doc.ActiveSurvey.SurveyCodes.GetDescriptionFromCode(edtTPSCode.Text);
			}
		}

		private void edtGPSCode_SelectedIndexChanged()
		{
			if (edtGPSCode.ItemIndex >= 0)
			{
				edtGPSDesc.Text = m_doc.ActiveSurvey.SurveyCodes.GetDescriptionFromCode(edtGPSCode.Text);
			}
		}

		private void edtGPSOffsetCode_SelectedIndexChanged()
		{
			if (edtGPSOffsetCode.ItemIndex >= 0)
			{
				edtGPSOffsetDesc.Text = m_doc.ActiveSurvey.SurveyCodes.GetDescriptionFromCode(edtGPSOffsetCode.Text);
			}
		}

		private void cbAllOffRif_ValueChanged(object sender, EventArgs e)
		{
			// Checked shows the distance/horizontal-angle wording, unchecked shows
			// azimuth/slope-distance wording.
			if (cbAllOffRif.Value)
			{
				lblAllOffDistA.Text = ml.ml_string(220, "Distance / Horizontal Angle");
				lblAllOffDislA.Text = ml.ml_string(218, "Distance");
			}
			else
			{
				lblAllOffDistA.Text = ml.ml_string(226, "Azimuth / Vertical Angle");
				lblAllOffDislA.Text = ml.ml_string(225, "Slope Distance");
			}
		}

		private void edtAllOffDistB_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Leaving the vertical angle field recomputes the horizontal and vertical distances from
		/// the current slope distance and vertical angle, with zero TDouble values for the
		/// remaining arguments.
		/// </summary>
		private void edtTPSVA_Leave(object sender, EventArgs e)
		{
			edtHorizDist.Value = MathsTopo.CalcHorizontalDistance(edtTPSSD.Value, edtTPSVA.Value, true, new TDouble(0.0, false), new TDouble(0.0, false), new TDouble(0.0, false));
			edtVertDist.Value = MathsTopo.CalcVerticalDistance(edtTPSSD.Value, edtTPSVA.Value, true, new TDouble(0.0, false));
		}
	}
}
