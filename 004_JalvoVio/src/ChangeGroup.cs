/*
 * Shows the phrase groups from PhraseBLL in a drop-down list; submitting stores the selected entry
 * in the public item field and closes, so the caller reads item after the form is closed.
 */
using System;
using System.Windows.Forms;
using bll;
using model;

namespace JalvoVio
{
    public partial class ChangeGroup : TopBaseForm
    {
        public ChangeGroup()
        {
            InitializeComponent();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            item = null;
            Close();
        }

        private void btSubmit_Click(object sender, EventArgs e)
        {
            item = cbxGroup.SelectedItem as ComboboxItem;
            
            Close();
        }

        private void ChangeGroup_Load(object sender, EventArgs e)
        {
            // The submit handler is attached here at load time, not in the designer code.
            btSubmit.Click += new EventHandler(btSubmit_Click);
            PhraseBLL bll = new PhraseBLL();
            cbxGroup.ValueMember = "Value";
            cbxGroup.DisplayMember = "Display";
            var list = bll.GetAllGroup();
            if (list != null && list.Count > 0)
            {
                ComboboxItem item;
                foreach (PhraseGroupModel model in list)
                {
                    item = new ComboboxItem(model.Id.ToString(),model.GroupName);
                    cbxGroup.Items.Add(item);
                }
                // Preselects the first group. With no groups nothing is selected, so submitting
                // leaves item null.
                cbxGroup.SelectedIndex = 0;
            }
        }
    }
}
