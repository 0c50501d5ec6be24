/*
 * Collects a person's text details, ten finger images and a photo, and passes them in one call to
 * Main.Insert_Person_Details. Each finger picture box opens a modal Finger1 form for its finger
 * number, then reads the result back from the static Finger1.Image_Form1 to Image_Form10 slots,
 * which are shared across form instances and are reset by RefreshFingerImage. MyValidation runs
 * before every capture, before the photo dialog and before Add, and it also stores the trimmed ID
 * in PersonId as a side effect. On Add the ID is checked with IsPerson_Exists, and then
 * AddEmployee_Details turns every field and image into insert arguments, encoding images as BMP
 * bytes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvneRex
{
    public partial class Add : Form
    {
        /// <summary>
        /// A separate Main instance owned by this form, used for the existence check, the insert
        /// and the grid reload call; it is created with the form, so any state it holds is not
        /// shared with a Main created elsewhere.
        /// </summary>
        private Main objMain = new Main();

        /// <summary>
        /// UDF [Constructor]
        /// </summary>
        public Add()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Property to Store Person Id
        /// </summary>
        string _personId;
        /// <summary>
        /// Holds the trimmed person ID, or null when the box is blank; MyValidation and
        /// AddEmployee_Details both overwrite it from txtPersonId, so it always reflects the text
        /// box at the last validation.
        /// </summary>
        public string PersonId
        {
            get { return _personId; }
            set { _personId = value; }
        }
        /// <summary>
        ///  Function to Close Register Form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The static finger slots are cleared before closing so that images captured here do
            // not appear in the next Add form that reads Finger1.Image_Form1 to Image_Form10.
            RefreshFingerImage();
            Close();
        }
        /// <summary>
        /// Function to make Static Images as Null
        /// </summary>
        private static void RefreshFingerImage()
        {
            // Resets only the static slots on Finger1; the picture boxes on this form keep
            // whatever Image they were last given.
            Finger1.Image_Form1 = null;
            Finger1.Image_Form2 = null;
            Finger1.Image_Form3 = null;
            Finger1.Image_Form4 = null;
            Finger1.Image_Form5 = null;
            Finger1.Image_Form6 = null;
            Finger1.Image_Form7 = null;
            Finger1.Image_Form8 = null;
            Finger1.Image_Form9 = null;
            Finger1.Image_Form10 = null;
        }
        /// <summary>
        /// Function to Add Employee details
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // MyValidation must run first because it sets PersonId; the existence check below
            // depends on that value being the trimmed ID rather than a stale one.
            if (!MyValidation())
            {
                return;
            }

            // Any non-zero result from IsPerson_Exists is treated as a duplicate, so nothing is
            // inserted and the form stays open with its data intact.
            if (objMain.IsPerson_Exists(PersonId) != 0)
            {
                MessageBox.Show("User Id " + PersonId + " is Already Exists.");
                return;
            }
            // AddEmployee_Details inserts, clears the static images and the text boxes, and closes
            // the form itself; the Close and RefreshFingerImage calls that follow repeat those
            // steps after it returns.
            AddEmployee_Details();
            Close();
            RefreshFingerImage();
            Close();
        }
        /// <summary>
        /// Function to Add Employee Details
        /// </summary>
        private void AddEmployee_Details()
        {
            try
            {
                // Trims the ID and maps blank input to null; when reached through btnAdd_Click,
                // validation has already rejected a blank ID, so this is non-null there.
                string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
                PersonId = txtPersonIdValue;

                //*************************
                string txtPersonNameValue = string.IsNullOrEmpty(txtPersonName.Text.Trim()) ? null : txtPersonName.Text.Trim();
                // Optional fields default to a single space rather than null or an empty string,
                // so the insert always receives a non-empty value for father name, mother name,
                // address, location, department and branch.
                string txtFatherNameValue = !string.IsNullOrEmpty(txtFatherName.Text.Trim()) ? txtFatherName.Text.Trim() : " ";
                string txtMotherNameValue = !string.IsNullOrEmpty(txtMotherName.Text.Trim()) ? txtMotherName.Text.Trim() : " ";
                string txtAddressValue = !string.IsNullOrEmpty(txtAddress.Text.Trim()) ? txtAddress.Text.Trim() : " ";
                // Parses the picker's displayed text using the current culture; the picker uses
                // the Short format, so this yields a date whose time part is midnight. The
                // separate txtDob box is not read here.
                DateTime dateTimePickerValue = Convert.ToDateTime(dateTimePicker1.Text);
                string txtLocationValue = !string.IsNullOrEmpty(txtLocation.Text.Trim()) ? txtLocation.Text.Trim() : " ";
                string txtDeptValue = !string.IsNullOrEmpty(txtDept.Text.Trim()) ? txtDept.Text.Trim() : " ";
                string txtBranchValue = !string.IsNullOrEmpty(txtBranch.Text.Trim()) ? txtBranch.Text.Trim() : " ";

                //******************Finger Image 1***************
                System.Drawing.Image pictureBox1Image = Finger1.Image_Form1;
                // Each finger slot is converted the same way: a present image becomes BMP bytes
                // and an absent one becomes a zero-length array, so the insert never receives a
                // null byte array.
                byte[] pictureBox1Value;
                using (MemoryStream pictureBox1MemoryStream = new MemoryStream())
                {
                    if (pictureBox1Image != null)
                    {
                        // Saving as Bmp re-encodes the image whatever format it was captured or
                        // loaded in, so the stored bytes are always bitmap data.
                        pictureBox1Image.Save(pictureBox1MemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                        // MemoryStream.ToArray still returns the written bytes after Close, so the
                        // buffer is read after closing the stream.
                        pictureBox1MemoryStream.Close();
                        pictureBox1Value = pictureBox1MemoryStream.ToArray();
                    }
                    else
                    {
                        // An empty array marks a finger that was never captured; a caller reading
                        // the record back must treat zero length as no image.
                        pictureBox1Value = new byte[0];
                    }
                }
                //*******************Finger Image 2********************
                System.Drawing.Image pictureBox2Image = Finger1.Image_Form2;
                byte[] pictureBox2Value;
                using (MemoryStream pictureBox2MemoryStream = new MemoryStream())
                {
                    if (pictureBox2Image != null)
                    {
                        pictureBox2Image.Save(pictureBox2MemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                        pictureBox2MemoryStream.Close();
                        pictureBox2Value = pictureBox2MemoryStream.ToArray();
                    }
                    else
                    {
                        pictureBox2Value = new byte[0];
                    }
                }

                //******************Finger Image 3**********************
                System.Drawing.Image pictureBox3Image = Finger1.Image_Form3;
                byte[] pictureBox3Value;
                using (MemoryStream pictureBox3MemoryStream = new MemoryStream())
                {
                    if (pictureBox3Image != null)
                    {
                        pictureBox3Image.Save(pictureBox3MemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                        pictureBox3MemoryStream.Close();
                        pictureBox3Value = pictureBox3MemoryStream.ToArray();
                    }
                    else
                    {
                        pictureBox3Value = new byte[0];
                    }
                }


                //***************Finger Image 4*************************
                System.Drawing.Image pictureBox4Image = Finger1.Image_Form4;
                byte[] pictureBox4Value;
                using (MemoryStream pictureBox4MemoryStream = new MemoryStream())
                {
                    if (pictureBox4Image != null)
                    {
                        pictureBox4Image.Save(pictureBox4MemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                        pictureBox4MemoryStream.Close();
                        pictureBox4Value = pictureBox4MemoryStream.ToArray();
                    }
                    else
                    {
                        pictureBox4Value = new byte[0];
                    }
                }

                //****************Finger Image 5*************************
                System.Drawing.Image pictureBox5Image = Finger1.Image_Form5;
                byte[] pictureBox5Value;
                using (MemoryStream pictureBox5MemoryStream = new MemoryStream())
                {
                    if (pictureBox5Image != null)
                    {
                        pictureBox5Image.Save(pictureBox5MemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                        pictureBox5MemoryStream.Close();
                        pictureBox5Value = pictureBox5MemoryStream.ToArray();
                    }
                    else
                    {
                        pictureBox5Value = new byte[0];
                    }
                }

                //***************Finger Image 6 *************************
                System.Drawing.Image pictureBox6Image = Finger1.Image_Form6;
                byte[] pictureBox6Value;
                using (MemoryStream pictureBox6MemoryStream = new MemoryStream())
                {
                    if (pictureBox6Image != null)
                    {
                        pictureBox6Image.Save(pictureBox6MemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                        pictureBox6MemoryStream.Close();
                        pictureBox6Value = pictureBox6MemoryStream.ToArray();
                    }
                    else
                    {
                        pictureBox6Value = new byte[0];
                    }
                }
                //**********************Finger image 7 *************************
                System.Drawing.Image pictureBox7Image = Finger1.Image_Form7;
                byte[] pictureBox7Value;
                using (MemoryStream pictureBox7MemoryStream = new MemoryStream())
                {
                    if (pictureBox7Image != null)
                    {
                        pictureBox7Image.Save(pictureBox7MemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                        pictureBox7MemoryStream.Close();
                        pictureBox7Value = pictureBox7MemoryStream.ToArray();
                    }
                    else
                    {
                        pictureBox7Value = new byte[0];
                    }
                }

                //******************Finger Image8************************
                System.Drawing.Image pictureBox8Image = Finger1.Image_Form8;
                byte[] pictureBox8Value;
                using (MemoryStream pictureBox8MemoryStream = new MemoryStream())
                {
                    if (pictureBox8Image != null)
                    {
                        pictureBox8Image.Save(pictureBox8MemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                        pictureBox8MemoryStream.Close();
                        pictureBox8Value = pictureBox8MemoryStream.ToArray();
                    }
                    else
                    {
                        pictureBox8Value = new byte[0];
                    }
                }

                //*************************Finger Image9************************
                System.Drawing.Image pictureBox9Image = Finger1.Image_Form9;
                byte[] pictureBox9Value;
                using (MemoryStream pictureBox9MemoryStream = new MemoryStream())
                {
                    if (pictureBox9Image != null)
                    {
                        pictureBox9Image.Save(pictureBox9MemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                        pictureBox9MemoryStream.Close();
                        pictureBox9Value = pictureBox9MemoryStream.ToArray();
                    }
                    else
                    {
                        pictureBox9Value = new byte[0];
                    }
                }

                //********************Finger Image 10**********************
                System.Drawing.Image pictureBox10Image = Finger1.Image_Form10;
                byte[] pictureBox10Value;
                using (MemoryStream pictureBox10MemoryStream = new MemoryStream())
                {
                    if (pictureBox10Image != null)
                    {
                        pictureBox10Image.Save(pictureBox10MemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                        pictureBox10MemoryStream.Close();
                        pictureBox10Value = pictureBox10MemoryStream.ToArray();
                    }
                    else
                    {
                        pictureBox10Value = new byte[0];
                    }
                }

                //**********************Picture BOx********************
                System.Drawing.Image pictureBox11Image = picPhoto.Image;
                // The photo comes from the picture box itself rather than from a static slot,
                // because picPhoto_Click loads it directly into picPhoto.Image; it uses the same
                // BMP or empty-array rule as the fingers.
                byte[] pictureBox11Value;
                using (MemoryStream pictureBox11MemoryStream = new MemoryStream())
                {
                    if (pictureBox11Image != null)
                    {
                        pictureBox11Image.Save(pictureBox11MemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                        pictureBox11MemoryStream.Close();
                        pictureBox11Value = pictureBox11MemoryStream.ToArray();
                    }
                    else
                    {
                        pictureBox11Value = new byte[0];
                    }
                }
                // Argument order differs from the form layout: department, location and branch
                // come before the date of birth, then the parents' names, the address, fingers 1
                // to 10 in order and the photo last.
                objMain.Insert_Person_Details(txtPersonIdValue, txtPersonNameValue, txtDeptValue, txtLocationValue, txtBranchValue, dateTimePickerValue, txtFatherNameValue, txtMotherNameValue, txtAddressValue, pictureBox1Value, pictureBox2Value, pictureBox3Value, pictureBox4Value, pictureBox5Value, pictureBox6Value, pictureBox7Value, pictureBox8Value, pictureBox9Value, pictureBox10Value, pictureBox11Value);
                MessageBox.Show(UserMessege.msgInserted);
                // Clearing the static slots after a successful insert keeps these finger images
                // from being attached to the next person added.
                RefreshFingerImage();
                Clear();
                // Called on this form's own Main instance after the insert, before the form
                // closes.
                objMain.SelectDatainGV();
                Close();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Function to  Add Finger Image 1.
        /// </summary>

        private void picFinger1_Click(object sender, EventArgs e)
        {
            // The ID is read before validation and passed unchanged to the Finger1 form;
            // validation then guarantees it is non-empty before the form opens.
            string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
            if (!MyValidation())
            {
                return;
            }

            // The first argument selects which static slot Finger1 fills; here 1 corresponds to
            // Image_Form1, read back below.
            Finger1 frmFinger1 = new Finger1(1, txtPersonIdValue);
            frmFinger1.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly; the captured image survives because it lives in the static slot, not on
            // the form.
            frmFinger1.Dispose();
            picFinger1.Refresh();
            // If the dialog was closed without a capture, the slot keeps its previous value,
            // possibly null, and the box shows that value.
            picFinger1.Image = Finger1.Image_Form1;
        }
        /// <summary>
        /// Function to Add Finger Image 2
        /// </summary>
        private void picFinger2_Click(object sender, EventArgs e)
        {
            // Same flow as finger 1, with index 2 mapped to Image_Form2; the slot read after the
            // dialog must match the number passed to the constructor.
            string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
            if (!MyValidation())
            {
                return;
            }
            Finger1 frmFinger2 = new Finger1(2, txtPersonIdValue);
            frmFinger2.ShowDialog();
            frmFinger2.Dispose();
            picFinger2.Refresh();
            picFinger2.Image = Finger1.Image_Form2;

        }
        /// <summary>
        /// Function to Add Finger Image 
        /// </summary>
        private void picFinger3_Click(object sender, EventArgs e)
        {
            string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
            if (!MyValidation())
            {
                return;
            }
            Finger1 frmFinger3 = new Finger1(3, txtPersonIdValue);
            frmFinger3.ShowDialog();
            frmFinger3.Dispose();
            picFinger3.Refresh();
            picFinger3.Image = Finger1.Image_Form3;
        }
        /// <summary>
        /// Function to Add Finger Image 
        /// </summary>
        private void picFinger4_Click(object sender, EventArgs e)
        {
            // Same flow as finger 1, with index 4 mapped to Image_Form4.
            string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
            if (!MyValidation())
            {

                return;
            }

            Finger1 frmFinger4 = new Finger1(4, txtPersonIdValue);
            frmFinger4.ShowDialog();
            frmFinger4.Dispose();
            picFinger4.Refresh();
            picFinger4.Image = Finger1.Image_Form4;
        }
        /// <summary>
        /// Function to Add Finger Image 
        /// </summary>

        private void picFinger5_Click(object sender, EventArgs e)
        {
            string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
            if (!MyValidation())
            {

                return;
            }

            Finger1 frmFinger5 = new Finger1(5, txtPersonIdValue);
            frmFinger5.ShowDialog();
            frmFinger5.Dispose();
            picFinger5.Refresh();
            picFinger5.Image = Finger1.Image_Form5;
        }
        /// <summary>
        /// Function to Add Finger Image 
        /// </summary>

        private void picFinger6_Click(object sender, EventArgs e)
        {
            // Same flow as finger 1 for the lower row, with index 6 mapped to Image_Form6.
            string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
            if (!MyValidation())
            {

                return;
            }

            Finger1 frmFinger6 = new Finger1(6, txtPersonIdValue);
            frmFinger6.ShowDialog();
            frmFinger6.Dispose();
            picFinger6.Refresh();
            picFinger6.Image = Finger1.Image_Form6;

        }
        /// <summary>
        /// Function to Add Finger Image 
        /// </summary>
        private void picFinger7_Click(object sender, EventArgs e)
        {
            string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
            if (!MyValidation())
            {

                return;
            }

            Finger1 frmFinger7 = new Finger1(7, txtPersonIdValue);
            frmFinger7.ShowDialog();
            frmFinger7.Dispose();
            picFinger7.Refresh();
            picFinger7.Image = Finger1.Image_Form7;
        }
        /// <summary>
        /// Function to Add Finger Image 
        /// </summary>
        private void picFinger8_Click(object sender, EventArgs e)
        {
            string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
            if (!MyValidation())
            {

                return;
            }

            Finger1 frmFinger8 = new Finger1(8, txtPersonIdValue);
            frmFinger8.ShowDialog();
            frmFinger8.Dispose();
            picFinger8.Refresh();
            picFinger8.Image = Finger1.Image_Form8;
        }
        /// <summary>
        /// Function to Add Finger Image 
        /// </summary>

        private void picFinger9_Click(object sender, EventArgs e)
        {
            string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
            if (!MyValidation())
            {

                return;
            }

            Finger1 frmFinger9 = new Finger1(9, txtPersonIdValue);
            frmFinger9.ShowDialog();
            frmFinger9.Dispose();
            picFinger9.Refresh();
            picFinger9.Image = Finger1.Image_Form9;
        }
        /// <summary>
        /// Function to Add Finger Image 
        /// </summary>

        private void picFinger10_Click(object sender, EventArgs e)
        {
            // Same flow as finger 1, with index 10 mapped to Image_Form10, the last argument
            // before the photo in the insert.
            string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
            if (!MyValidation())
            {
                return;
            }
            Finger1 frmFinger10 = new Finger1(10, txtPersonIdValue);
            frmFinger10.ShowDialog();
            frmFinger10.Dispose();
            picFinger10.Refresh();
            picFinger10.Image = Finger1.Image_Form10;
        }
        /// <summary>
        /// Function to add Picture Box Image
        /// </summary>
        private void picPhoto_Click(object sender, EventArgs e)
        {
            if (!MyValidation())
            {
                return;
            }

            // The dialog result is not inspected; whether a file was chosen is decided from
            // FileName below.
            OFD.ShowDialog();

            string path = OFD.FileName;

            // An empty FileName means no file name is available, and the current photo is kept
            // unchanged.
            if (path != null && path != "")
            {
                // Image.FromFile keeps the file open for as long as the image is alive, so the
                // image replaced here is disposed.
                System.Drawing.Image previous = picPhoto.Image;
                // The new image is assigned before the old one is disposed, so the picture box
                // never holds a disposed image while it repaints.
                picPhoto.Image = System.Drawing.Image.FromFile(path);
                if (previous != null)
                {
                    previous.Dispose();
                }
            }
        }
        /// <summary>
        /// Function to perform Clear opeartion
        /// </summary>
        public void Clear()
        {
            // Resets only the text inputs; txtDob, the photo and the finger picture boxes keep
            // their contents.
            txtAddress.Text = "";
            txtPersonId.Text = "";
            txtPersonName.Text = "";
            txtMotherName.Text = "";
            txtFatherName.Text = "";
            // Assigning text to the picker asks it to parse that text as a date; the value it ends
            // up holding is decided by the DateTimePicker control, not by this method.
            dateTimePicker1.Text = "";
            txtDept.Text = "";
            txtBranch.Text = "";
            txtLocation.Text = "";

        }
        /// <summary>
        /// Function perform Form Load
        /// </summary>

        private void Add_Load(object sender, EventArgs e)
        {
            // Pre-fills the date box with today's date in month/day/year form, without zero
            // padding for single-digit months or days.
            txtDob.Text = DateTime.Now.ToString("M/d/yyyy");
        }
        /// <summary>
        /// Event to Open Date Picker
        /// </summary>
        private void txtDob_Click(object sender, EventArgs e)
        {
            // Also wired to the picker's ValueChanged event. The argument is a string, and a
            // string ignores a format specifier inside the braces, so the picker's displayed
            // Short-format text is copied into txtDob unchanged.
            txtDob.Text = string.Format("{0:M/d/yyyy}", dateTimePicker1.Text);
        }
        /// <summary>
        /// Person Validation
        /// </summary>
        private bool MyValidation()
        {
            // Person Id Validation
            string txtPersonIdValue = string.IsNullOrEmpty(txtPersonId.Text.Trim()) ? null : txtPersonId.Text.Trim();
            // Storing the ID here is what lets btnAdd_Click query IsPerson_Exists with the
            // current, trimmed value right after validating.
            PersonId = txtPersonIdValue;
            // Checks run in order and stop at the first failure, so a blank ID is reported before
            // a blank name and only one message box is shown.
            if (PersonId == null)
            {
                MessageBox.Show("Person Id can not be empty");
                return false;
            }

            // Person Name Validation
            if (string.IsNullOrEmpty(txtPersonName.Text.Trim()))
            {
                MessageBox.Show("Person Name can not be empty");
                return false;
            }
            // Only the ID and name are required; every other field is optional and is filled with
            // defaults in AddEmployee_Details.
            return true;
        }
    }
}
