/*
 * Dialog that adds or renames a resource group. The constructor picks a fresh ResourceGroup or the
 * one passed in, then fills the caption and name box from it. The OK handler checks the typed name
 * and only then writes it into that group. Callers read the result through Group after the dialog
 * closes with OK.
 */
using System;
using System.Windows.Forms;
using ElsaRix.Messages;

namespace MIRITIA.Resources
{
    public partial class FormEditGroup : ElsaRix.MIRITIAOfficeForm 
    {
        private bool m_Insert;
        private TResourceSettings m_resources;
        ResourceGroup m_Group;

        /// <summary>
        /// When addNewGroup is true the group argument is ignored; resources is used only to check
        /// for duplicate names on OK.
        /// </summary>
        public FormEditGroup(bool addNewGroup, ResourceGroup group, TResourceSettings resources)
        {
            InitializeComponent();
            m_Insert = addNewGroup;
            m_resources = resources;
            if (addNewGroup)
            {
                m_Group = new ResourceGroup();
            }
            else
            {
                m_Group = group;
            }

            SetForm();
            // Focus waits for Shown, when the form is visible and the input can receive it.
            this.Shown += new EventHandler(FormEditGroup_Shown);
        }

        void FormEditGroup_Shown(object sender, EventArgs e)
        {
            edtNome.Focus();            
        }





        void SetForm()
        {
            SetCaption();

            this.edtNome.Text = m_Group.Name;

        }

        private void SetCaption()
        {
            if (m_Insert)
                this.TitleText = MultiLang.Localizer.ml_string(26, "Adicionar Grupo");
            else
                this.TitleText = MultiLang.Localizer.ml_string(27, "Alterar Grupo: ") + m_Group.Name;
        }



        public ResourceGroup Group
        {
            get { return m_Group; }
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.edtNome.Text.Length > 0)
            {
                if (m_resources.GroupExists(this.edtNome.Text))
                {
                    // btnOK's DialogResult is OK, so resetting it to None keeps the dialog open
                    // for correction.
                    this.DialogResult = DialogResult.None;
                    ElsaRix.Messages.Messages.MessageWarningOK(this, MultiLang.Localizer.ml_string(28, "Já existe um Nome de grupo de recurso igual a '") + this.edtNome.Text + MultiLang.Localizer.ml_string(29, "' cadastrado."));
                    this.edtNome.Focus();
                }
                else
                {
                    m_Group.Name = this.edtNome.Text;

                }
            }
            else
            {
                this.DialogResult = DialogResult.None;
                ElsaRix.Messages.Messages.MessageWarningOK(this, MultiLang.Localizer.ml_string(30, "Por favor, informe o Nome do grupo de recurso."));
                this.edtNome.Focus();
            }
        }
    }
}
