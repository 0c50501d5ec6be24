using System;
using System.Windows.Forms;

namespace EvneRex
{
    /// <summary>
    /// Main window: lists the people and opens Add and Edit, deletes the selected person and
    /// stores a licence key.
    /// </summary>
    public partial class Home : Form
    {
        /// <summary>
        /// The shift that Decryption.MyDecryption takes back from each digit and letter of a key.
        /// </summary>
        private const int LicenseShift = 3;

        private Main objMain = new Main();
        private LK objLK = new LK();

        public Home()
        {
            InitializeComponent();
        }

        private void Home_Load(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void FillGrid()
        {
            dgvPersons.DataSource = objMain.SelectDatainGV();
        }

        /// <summary>
        /// Id of the selected row, or null when no row is selected.
        /// </summary>
        private string SelectedId()
        {
            if (dgvPersons.SelectedRows.Count == 0)
            {
                return null;
            }
            return dgvPersons.SelectedRows[0].Cells["Id"].Value.ToString();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            new Add().ShowDialog();
            FillGrid();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string id = SelectedId();
            if (id == null)
            {
                return;
            }
            new Edit(id).ShowDialog();
            FillGrid();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string id = SelectedId();
            if (id == null)
            {
                return;
            }
            objMain.DeleteEmp(id);
            FillGrid();
        }

        /// <summary>
        /// Stores the typed key as Dev_LK and its decryption, which Finger1 compares with the
        /// sensor serial, as License_Key.
        /// </summary>
        private void btnLicenseKey_Click(object sender, EventArgs e)
        {
            string key = txtLicenseKey.Text.Trim();
            if (key == "")
            {
                MessageBox.Show(UserMessege.reqLicenseKey);
                return;
            }
            if (objLK.InsertLK(key, new Decryption().MyDecryption(key, LicenseShift)) != 0)
            {
                MessageBox.Show(UserMessege.msgLicenseKeyExists);
                return;
            }
            MessageBox.Show(UserMessege.msgLicenseKeySaved);
            txtLicenseKey.Text = "";
        }
    }
}
