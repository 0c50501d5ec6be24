/*
 * Edits one person's record. On load it fetches the row for the Id given to the constructor
 * through objMain.SelectEmp, fills the text boxes and date picker, and decodes the ten finger
 * images and the photo into picture boxes. Loaded finger bitmaps also go into the static
 * Image_Form1 to Image_Form10 slots of Finger1. Each finger click reads its slot back after the
 * capture dialog closes, so those slots are state shared between this form and that dialog. Saving
 * re-encodes every picture box as BMP and passes all fields to objMain.Update_Person_Details, and
 * the slots are cleared after saving and on close.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvneRex
{
    public partial class Edit : Form
    {
        /// <summary>
        /// One Main instance per form supplies both the read used by FillEmployee (SelectEmp) and
        /// the write used by the save (Update_Person_Details).
        /// </summary>
        Main objMain = new Main();

        /// <summary>
        /// Without an Id the field stays null, and Edit_Load still passes that null to
        /// FillEmployee.
        /// </summary>
        public Edit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set only by the string constructor, before InitializeComponent, and read once in
        /// Edit_Load.
        /// </summary>
        private string Id;

        public Edit(string value)
        {
            this.Id = value;
            InitializeComponent();
        }
        /// <summary>
        /// The designer wires this to Load, which runs after InitializeComponent has created the
        /// controls, so FillEmployee can write into them.
        /// </summary>
        private void Edit_Load(object sender, EventArgs e)
        {
            FillEmployee(Id);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The slots are static, so without clearing them they would still hold this person's
            // bitmaps when another form or dialog is opened later.
            RefreshFingerImage();

            Close();
        }
        /// <summary>
        /// Resets all ten static finger slots on Finger1 to null and leaves the picture boxes
        /// untouched. It is called on close, after a successful save, and after every Edit click.
        /// </summary>
        private static void RefreshFingerImage()
        {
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

        private void FillEmployee(string Id)
        {

            // Only row 0 is read, so extra rows are ignored, and an Id with no matching row makes
            // Rows[0] throw.
            DataTable data = objMain.SelectEmp(Id);
            txtPersonId.Text = data.Rows[0]["Person_Id"].ToString();
            txtPersonName.Text = data.Rows[0]["Person_Name"].ToString();
            // The DOB column is handed to the picker as its short date, the form the picker
            // parses under the current culture; the save path reads it back the same way.
            dateTimePicker1.Text = Convert.ToDateTime(data.Rows[0]["DOB"]).ToShortDateString();
            txtFatherName.Text = data.Rows[0]["Father_Name"].ToString();
            txtMotherName.Text = data.Rows[0]["Mother_Name"].ToString();
            txtAddress.Text = data.Rows[0]["Address"].ToString();
            txtDept.Text = data.Rows[0]["Department"].ToString();
            txtLocation.Text = data.Rows[0]["Location"].ToString();
            txtBranch.Text = data.Rows[0]["Branch"].ToString();
            // Each image column is turned into text only to test whether it holds data. A DBNull
            // becomes an empty string, while a byte array becomes its non-empty type name, so a
            // non-empty string means bytes are stored.
            string finger1 = Convert.ToString(data.Rows[0]["finger_Image1"]);
            string finger2 = Convert.ToString(data.Rows[0]["finger_Image2"]);
            string finger3 = Convert.ToString(data.Rows[0]["finger_Image3"]);
            string finger4 = Convert.ToString(data.Rows[0]["finger_Image4"]);
            string finger5 = Convert.ToString(data.Rows[0]["finger_Image5"]);
            string finger6 = Convert.ToString(data.Rows[0]["finger_Image6"]);
            string finger7 = Convert.ToString(data.Rows[0]["finger_Image7"]);
            string finger8 = Convert.ToString(data.Rows[0]["finger_Image8"]);
            string finger9 = Convert.ToString(data.Rows[0]["finger_Image9"]);
            string finger10 = Convert.ToString(data.Rows[0]["finger_Image10"]);
            string photo = Convert.ToString(data.Rows[0]["Photo"]);

            // The string test keeps the cast below from meeting a DBNull, which cannot be cast to
            // byte[].
            if (finger1 != "")
            {
                // The stream is not disposed, because a GDI+ bitmap built from a stream needs that
                // stream open for as long as the bitmap lives.
                MemoryStream stream = new MemoryStream();
                byte[] images = (byte[])data.Rows[0]["finger_Image1"];
                stream.Write(images, 0, images.Length);
                if (stream.Length != 0)
                {
                    // The same Bitmap object is assigned to both the picture box and the static
                    // slot, so both refer to one image.
                    Bitmap bit = new Bitmap(stream);
                    picFinger1.Image = bit;
                    // Seeding the slot means that if a later finger click's dialog leaves the slot
                    // unchanged, this loaded image is put back into the box.
                    Finger1.Image_Form1 = bit;

                }


            }

            // Fingers 2 to 10 repeat the finger 1 steps, each with its own column, picture box and
            // slot.
            if (finger2 != "")
            {


                MemoryStream stream = new MemoryStream();
                byte[] images = (byte[])data.Rows[0]["finger_Image2"];
                stream.Write(images, 0, images.Length);
                if (stream.Length != 0)
                {
                    Bitmap bit = new Bitmap(stream);
                    picFinger2.Image = bit;
                    Finger1.Image_Form2 = bit;
                }
            }

            if (finger3 != "")
            {

                MemoryStream stream = new MemoryStream();
                byte[] images = (byte[])data.Rows[0]["finger_Image3"];
                stream.Write(images, 0, images.Length);
                if (stream.Length != 0)
                {
                    Bitmap bit = new Bitmap(stream);
                    picFinger3.Image = bit;
                    Finger1.Image_Form3 = bit;
                }
            }

            if (finger4 != "")
            {


                MemoryStream stream = new MemoryStream();
                byte[] images = (byte[])data.Rows[0]["finger_Image4"];
                stream.Write(images, 0, images.Length);
                if (stream.Length != 0)
                {
                    Bitmap bit = new Bitmap(stream);
                    picFinger4.Image = bit;
                    Finger1.Image_Form4 = bit;
                }
            }

            if (finger5 != "")
            {


                MemoryStream stream = new MemoryStream();
                byte[] images = (byte[])data.Rows[0]["finger_Image5"];
                stream.Write(images, 0, images.Length);
                if (stream.Length != 0)
                {
                    Bitmap bit = new Bitmap(stream);
                    picFinger5.Image = bit;
                    Finger1.Image_Form5 = bit;
                }
            }

            if (finger6 != "")
            {


                MemoryStream stream = new MemoryStream();
                byte[] images = (byte[])data.Rows[0]["finger_Image6"];
                stream.Write(images, 0, images.Length);
                if (stream.Length != 0)
                {
                    Bitmap bit = new Bitmap(stream);
                    picFinger6.Image = bit;
                    Finger1.Image_Form6 = bit;

                }


            }


            if (finger7 != "")
            {


                MemoryStream stream = new MemoryStream();
                byte[] images = (byte[])data.Rows[0]["finger_Image7"];
                stream.Write(images, 0, images.Length);
                if (stream.Length != 0)
                {
                    Bitmap bit = new Bitmap(stream);
                    picFinger7.Image = bit;
                    Finger1.Image_Form7 = bit;
                }
            }

            if (finger8 != "")
            {


                MemoryStream stream = new MemoryStream();
                byte[] images = (byte[])data.Rows[0]["finger_Image8"];
                stream.Write(images, 0, images.Length);
                if (stream.Length != 0)
                {
                    Bitmap bit = new Bitmap(stream);
                    picFinger8.Image = bit;
                    Finger1.Image_Form8 = bit;
                }
            }

            if (finger9 != "")
            {


                MemoryStream stream = new MemoryStream();
                byte[] images = (byte[])data.Rows[0]["finger_Image9"];
                stream.Write(images, 0, images.Length);
                if (stream.Length != 0)
                {
                    Bitmap bit = new Bitmap(stream);
                    picFinger9.Image = bit;
                    Finger1.Image_Form9 = bit;
                }
            }

            if (finger10 != "")
            {


                MemoryStream stream = new MemoryStream();
                byte[] images = (byte[])data.Rows[0]["finger_Image10"];
                stream.Write(images, 0, images.Length);
                if (stream.Length != 0)
                {
                    Bitmap bit = new Bitmap(stream);
                    picFinger10.Image = bit;
                    Finger1.Image_Form10 = bit;
                }
            }

            // The photo is decoded the same way but has no static slot, so it lives only in
            // picPhoto.
            if (photo != "")
            {


                MemoryStream stream = new MemoryStream();
                byte[] images = (byte[])data.Rows[0]["Photo"];
                stream.Write(images, 0, images.Length);
                if (stream.Length != 0)
                {
                    Bitmap bit = new Bitmap(stream);
                    picPhoto.Image = bit;
                }
            }
        }



        private void btnEdit_Click(object sender, EventArgs e)
        {
            // If the save throws, the exception leaves this handler before the slots are cleared.
            UpdateEmployee_Details();
            // UpdateEmployee_Details saves what the picture boxes show, which stay filled when the
            // slots are cleared here, so a refused or repeated save keeps every finger.
            RefreshFingerImage();
        }

        /// <summary>
        /// Builds every argument from the controls and then calls Update_Person_Details once. The
        /// Person Id comes from the disabled box and is not checked here; only the name is
        /// required.
        /// </summary>
        private void UpdateEmployee_Details()
        {
            try
            {
                String personId = txtPersonId.Text;
                // A name made only of spaces trims to empty and becomes null, which stops the save
                // with the reqEmpName message before any image is encoded.
                string person_name = ((txtPersonName.Text.Trim() == "") ? null : txtPersonName.Text.Trim());
                if (person_name == null)
                {
                    MessageBox.Show(UserMessege.reqEmpName);
                    return;
                }
                // Blank optional fields are sent as a single space. For example, a Department of
                // three spaces trims to empty and is sent as one space.
                string department = ((txtDept.Text.Trim() == "") ? " " : txtDept.Text.Trim());
                string location = ((txtLocation.Text.Trim() == "") ? " " : txtLocation.Text.Trim());
                string branch = ((txtBranch.Text.Trim() == "") ? " " : txtBranch.Text.Trim());
             // The date is taken from the picker's text, not from txtDob, which only mirrors it; a
             // text that does not parse under the current culture throws here.
             DateTime dob=Convert.ToDateTime(dateTimePicker1.Text);
                string father = ((txtFatherName.Text.Trim() == "") ? " " : txtFatherName.Text.Trim());
                string mother = ((txtMotherName.Text.Trim() == "") ? " " : txtMotherName.Text.Trim());
                string address = ((txtAddress.Text.Trim() == "") ? " " : txtAddress.Text.Trim());

                // An empty array is sent when a finger's box shows no image. A finger with no
                // image therefore round-trips as zero bytes, and FillEmployee's length check skips
                // it on the next load.
                byte[] photo_aray1 = new byte[0];
                using (MemoryStream ms = new MemoryStream())
                {
                    // Fingers loaded by FillEmployee are re-encoded here too, so unchanged fingers
                    // are also written back, converted to BMP.
                    if (picFinger1.Image != null)
                    {
                        picFinger1.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        // MemoryStream.ToArray still returns the written bytes after Close, so
                        // closing the stream first does not lose the image.
                        ms.Close();
                        photo_aray1 = ms.ToArray();
                    }
                }

                // Finger 2 and the fingers after it use the same encode step, each with its own
                // picture box and array.
                byte[] photo_aray2 = new byte[0];
                using (MemoryStream ms = new MemoryStream())
                {
                    if (picFinger2.Image != null)
                    {
                        picFinger2.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Close();
                        photo_aray2 = ms.ToArray();
                    }
                }

                byte[] photo_aray3 = new byte[0];
                using (MemoryStream ms = new MemoryStream())
                {
                    if (picFinger3.Image != null)
                    {
                        picFinger3.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Close();
                        photo_aray3 = ms.ToArray();
                    }
                }

                byte[] photo_aray4 = new byte[0];
                using (MemoryStream ms = new MemoryStream())
                {
                    if (picFinger4.Image != null)
                    {
                        picFinger4.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Close();
                        photo_aray4 = ms.ToArray();
                    }
                }

                byte[] photo_aray5 = new byte[0];
                using (MemoryStream ms = new MemoryStream())
                {
                    if (picFinger5.Image != null)
                    {
                        picFinger5.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Close();
                        photo_aray5 = ms.ToArray();
                    }
                }

                byte[] photo_aray6 = new byte[0];
                using (MemoryStream ms = new MemoryStream())
                {
                    if (picFinger6.Image != null)
                    {
                        picFinger6.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Close();
                        photo_aray6 = ms.ToArray();
                    }
                }


                byte[] photo_aray7 = new byte[0];
                using (MemoryStream ms = new MemoryStream())
                {
                    if (picFinger7.Image != null)
                    {
                        picFinger7.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Close();
                        photo_aray7 = ms.ToArray();
                    }
                }

                byte[] photo_aray8 = new byte[0];
                using (MemoryStream ms = new MemoryStream())
                {
                    if (picFinger8.Image != null)
                    {
                        picFinger8.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Close();
                        photo_aray8 = ms.ToArray();
                    }
                }

                byte[] photo_aray9 = new byte[0];
                using (MemoryStream ms = new MemoryStream())
                {
                    if (picFinger9.Image != null)
                    {
                        picFinger9.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Close();
                        photo_aray9 = ms.ToArray();
                    }
                }

                byte[] photo_aray10 = new byte[0];
                using (MemoryStream ms = new MemoryStream())
                {
                    if (picFinger10.Image != null)
                    {
                        picFinger10.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Close();
                        photo_aray10 = ms.ToArray();
                    }
                }

                // The photo is encoded the same way, so a photo picked from a file of any image
                // type is stored as BMP.
                byte[] photo_aray = new byte[0];
                using (MemoryStream ms = new MemoryStream())
                {
                    if (picPhoto.Image != null)
                    {
                        picPhoto.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        ms.Close();
                        photo_aray = ms.ToArray();
                    }
                }

                // All ten finger arrays and the photo are passed in one call on every save,
                // including the zero-length arrays for empty boxes.
                objMain.Update_Person_Details(personId, person_name, department, location, branch, dob, father, mother, address, photo_aray1, photo_aray2, photo_aray3, photo_aray4, photo_aray5, photo_aray6, photo_aray7, photo_aray8, photo_aray9, photo_aray10, photo_aray);
                // This message appears only when the update call returns without throwing.
                MessageBox.Show(UserMessege.msgUpdate);
                RefreshFingerImage();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The designer wires this handler both to clicks on txtDob and to the picker's
        /// ValueChanged, so the box follows the picker. Setting the picker's Text in FillEmployee
        /// also raises it when the loaded date differs from the picker's current value.
        /// </summary>
        private void txtDob_Click(object sender, EventArgs e)
        {
            // dateTimePicker1.Text is already a string, so the box receives the picker's
            // short-date text as it stands.
            txtDob.Text = String.Format("{0:M/d/yyyy}", dateTimePicker1.Text);
        }

        private void picFinger1_Click(object sender, EventArgs e)
        {
            // The Id is read before validation but used only after it, when MyValidation has
            // ensured it is not blank.
            string PersonId = ((txtPersonId.Text.Trim() == "") ? null : txtPersonId.Text.Trim());
            if (!MyValidation())
                return;
            // The index matches the slot read back below, 1 with Image_Form1, and ShowDialog
            // blocks until the dialog closes.
            Finger1 finger1 = new Finger1(1, PersonId);
            finger1.ShowDialog();
            // ShowDialog does not dispose a form when it closes, so the dialog is disposed here.
            finger1.Dispose();
            picFinger1.Refresh();
            // Whatever the slot holds now, null included, becomes the box's image. After
            // RefreshFingerImage has run, a slot the dialog did not fill would therefore empty the
            // box.
            this.picFinger1.Image = Finger1.Image_Form1;
        }

        private void picFinger2_Click(object sender, EventArgs e)
        {
            string PersonId = ((txtPersonId.Text.Trim() == "") ? null : txtPersonId.Text.Trim());
            if (!MyValidation())
                return;
            // Same steps as finger 1, with index 2 and slot Image_Form2.
            Finger1 finger2 = new Finger1(2, PersonId);
            finger2.ShowDialog();
            finger2.Dispose();
     
            picFinger2.Refresh();
            this.picFinger2.Image = Finger1.Image_Form2;
        }

        private void picFinger3_Click(object sender, EventArgs e)
        {
            string PersonId = ((txtPersonId.Text.Trim() == "") ? null : txtPersonId.Text.Trim());
            if (!MyValidation())
                return;
            // Index 3 pairs with Image_Form3, read back after the dialog is disposed.
            Finger1 finger3 = new Finger1(3, PersonId);
            finger3.ShowDialog();
            finger3.Dispose();
            picFinger3.Refresh();
            this.picFinger3.Image = Finger1.Image_Form3;
        }

        private void picFinger4_Click(object sender, EventArgs e)
        {
            string PersonId = ((txtPersonId.Text.Trim() == "") ? null : txtPersonId.Text.Trim());
            if (!MyValidation())
                return;
            // Index 4 pairs with Image_Form4.
            Finger1 finger4 = new Finger1(4, PersonId);
            finger4.ShowDialog();
            finger4.Dispose();
            picFinger4.Refresh();
            this.picFinger4.Image = Finger1.Image_Form4;
        }

        private void picFinger5_Click(object sender, EventArgs e)
        {
            string PersonId = ((txtPersonId.Text.Trim() == "") ? null : txtPersonId.Text.Trim());
            if (!MyValidation())
                return;
            // Index 5 pairs with Image_Form5, the last slot in the upper row of boxes.
            Finger1 finger5 = new Finger1(5, PersonId);
            finger5.ShowDialog();
            finger5.Dispose();
            picFinger5.Refresh();
            this.picFinger5.Image = Finger1.Image_Form5;
        }

        private void picFinger6_Click(object sender, EventArgs e)
        {
            string PersonId = ((txtPersonId.Text.Trim() == "") ? null : txtPersonId.Text.Trim());
            if (!MyValidation())
                return;
            // Index 6 pairs with Image_Form6, the first slot in the lower row.
            Finger1 finger6 = new Finger1(6, PersonId);
            finger6.ShowDialog();
            finger6.Dispose();
            picFinger6.Refresh();
            this.picFinger6.Image = Finger1.Image_Form6;
        }

        private void picFinger7_Click(object sender, EventArgs e)
        {
            string PersonId = ((txtPersonId.Text.Trim() == "") ? null : txtPersonId.Text.Trim());
            if (!MyValidation())
                return;
            // Index 7 pairs with Image_Form7.
            Finger1 finger7 = new Finger1(7, PersonId);
            finger7.ShowDialog();
            finger7.Dispose();
            picFinger7.Refresh();
            this.picFinger7.Image = Finger1.Image_Form7;
        }

        private void picFinger8_Click(object sender, EventArgs e)
        {
            string PersonId = ((txtPersonId.Text.Trim() == "") ? null : txtPersonId.Text.Trim());
            if (!MyValidation())
                return;
            // Index 8 pairs with Image_Form8.
            Finger1 finger8 = new Finger1(8, PersonId);
            finger8.ShowDialog();
            finger8.Dispose();
            picFinger8.Refresh();
            this.picFinger8.Image = Finger1.Image_Form8;
        }

        private void picFinger9_Click(object sender, EventArgs e)
        {
            string PersonId = ((txtPersonId.Text.Trim() == "") ? null : txtPersonId.Text.Trim());
            if (!MyValidation())
                return;
            // Index 9 pairs with Image_Form9.
            Finger1 finger9 = new Finger1(9, PersonId);
            finger9.ShowDialog();
            finger9.Dispose();
            picFinger9.Refresh();
            this.picFinger9.Image = Finger1.Image_Form9;
        }

        private void picFinger10_Click(object sender, EventArgs e)
        {
            string PersonId = ((txtPersonId.Text.Trim() == "") ? null : txtPersonId.Text.Trim());
            if (!MyValidation())
                return;
            // Index 10 pairs with Image_Form10, the highest slot cleared by RefreshFingerImage.
            Finger1 finger10 = new Finger1(10, PersonId);
            finger10.ShowDialog();
            finger10.Dispose();
            picFinger10.Refresh();
            this.picFinger10.Image = Finger1.Image_Form10;
        }

        private void picPhoto_Click(object sender, EventArgs e)
        {
            // Validation runs before the file dialog opens, so a blank Id or name blocks picking a
            // photo.
            if (!MyValidation())
                return;
            // The dialog's result is not checked; only a non-empty FileName decides whether a
            // photo is loaded.
            ofd.ShowDialog(); string strfilename = ofd.FileName;
            if (strfilename != null && strfilename != "")
            {
                // Image.FromFile keeps the file locked until the image is disposed, so the image
                // replaced here is disposed.
                Image previous = picPhoto.Image;
                picPhoto.Image = Image.FromFile(strfilename);
                if (previous != null)
                {
                    previous.Dispose();
                }
            }
        }
        /// <summary>
        /// Checks the Id first and then the name, and stops at the first blank one after showing
        /// its own message. Every picture click uses it, but the save does not.
        /// </summary>
        bool MyValidation()
        {
            string PersonId = ((txtPersonId.Text.Trim() == "") ? null : txtPersonId.Text.Trim());
            if (PersonId == null)
            {
                MessageBox.Show("Person Id can not be empty");
                return false;
            }
            string person_name = ((txtPersonName.Text.Trim() == "") ? null : txtPersonName.Text.Trim());
            if (person_name == null)
            {
                MessageBox.Show("Person Name can not be empty");
                return false;
            }
            return true;
        }
    }
}
