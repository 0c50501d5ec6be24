/*
 * Drives the Add and Edit forms through their named controls, presses the save buttons and checks
 * the messages shown. It then reads the row back with Main.SelectEmp to check the stored fields
 * and images. Images go into the database as BMP bytes, so the checks decode them and compare one
 * marked pixel or the size. Finger pictures are handed over through the static Finger1.Image_Form3
 * slot instead of the capture dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace EvneRex.Tests
{
    [TestFixture]
    public class AddEditTest : FormTest
    {
        /// <summary>
        /// Only pixel (1,1) is coloured, so width and height must be at least 2. That pixel and the
        /// size are what the stored-image checks compare.
        /// </summary>
        private static Bitmap Picture(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            bitmap.SetPixel(1, 1, color);
            return bitmap;
        }

        /// <summary>
        /// Encodes as BMP, which matches what Stored expects to find when it reads a column back.
        /// </summary>
        private static byte[] Bmp(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// A stored image column read back as a bitmap; BMP bytes start with "BM".
        /// </summary>
        private static Bitmap Stored(DataRow row, string column)
        {
            // The cast throws if the column holds DBNull rather than a byte array.
            byte[] bytes = (byte[])row[column];
            Assert.AreEqual("BM", System.Text.Encoding.ASCII.GetString(bytes, 0, 2));
            return new Bitmap(new MemoryStream(bytes));
        }

        /// <summary>
        /// The form is shown before its text boxes are filled so its controls exist. The caller
        /// disposes it.
        /// </summary>
        private static Add AddForm(string id, string name)
        {
            Add add = new Add();
            add.Show();
            Control<TextBox>(add, "txtPersonId").Text = id;
            Control<TextBox>(add, "txtPersonName").Text = name;
            return add;
        }

        [Test]
        public void AddStoresThePersonWithAFingerAndThePhoto()
        {
            // The id is padded with spaces, yet SelectEmp("7") below finds the row, so Add stores
            // the id trimmed.
            using (Add add = AddForm(" 7 ", "Ravi"))
            {
                Control<TextBox>(add, "txtDept").Text = "Sales";
                Finger1.Image_Form3 = Picture(8, 6, Color.Red);
                Control<PictureBox>(add, "picPhoto").Image = Picture(5, 4, Color.Blue);
                Assert.AreEqual(new[] { UserMessege.msgInserted }, Answering(Control<Button>(add, "btnAdd").PerformClick));
            }
            DataRow row = new Main().SelectEmp("7").Rows[0];
            Assert.AreEqual("Ravi", row["Person_Name"]);
            Assert.AreEqual("Sales", row["Department"]);
            // A father name that was never typed is expected to be stored as one space, and the
            // untouched date picker as today.
            Assert.AreEqual(" ", row["Father_Name"]);
            Assert.AreEqual(DateTime.Today, row["DOB"]);
            Assert.AreEqual(Color.Red.ToArgb(), Stored(row, "finger_Image3").GetPixel(1, 1).ToArgb());
            Assert.AreEqual(new Size(5, 4), Stored(row, "Photo").Size);
            // Finger slot 1 was never filled, so its column holds zero bytes rather than null.
            Assert.AreEqual(0, ((byte[])row["finger_Image1"]).Length);
            // Add clears the finger slots after a successful insert.
            Assert.IsNull(Finger1.Image_Form3, "the finger slots are emptied for the next person");
        }

        /// <summary>
        /// Each case expects exactly one message. Afterwards the table must hold nothing, or only
        /// the earlier row when the id already existed.
        /// </summary>
        [TestCase("", "Ravi", false, "Person Id can not be empty")]
        [TestCase("7", " ", false, "Person Name can not be empty")]
        [TestCase("7", "Ravi", true, "User Id 7 is Already Exists.")]
        public void AddRefusesAndStoresNothing(string id, string name, bool idExists, string message)
        {
            if (idExists)
            {
                // This earlier row has id 7 and the name Old, so a refused Add must leave it
                // unchanged.
                Store("7", "Old", new byte[0]);
            }
            using (Add add = AddForm(id, name))
            {
                Assert.AreEqual(new[] { message }, Answering(Control<Button>(add, "btnAdd").PerformClick));
            }
            DataTable people = new Main().SelectDatainGV();
            Assert.AreEqual(idExists ? 1 : 0, people.Rows.Count);
            if (idExists)
            {
                // The grid query names its column Name, while SelectEmp uses Person_Name.
                Assert.AreEqual("Old", people.Rows[0]["Name"]);
            }
        }

        [Test]
        public void EditLoadsAStoredPersonAndSavesAChange()
        {
            Store("7", "Ravi", Bmp(Picture(4, 3, Color.Green)));
            using (Edit edit = new Edit("7"))
            {
                edit.Show();
                DateTimePicker dob = Control<DateTimePicker>(edit, "dateTimePicker1");
                Assert.AreEqual("Ravi", Control<TextBox>(edit, "txtPersonName").Text);
                Assert.AreEqual(new DateTime(1990, 5, 17), dob.Value.Date);
                // The stored finger_Image1 bytes (4 by 3) load into picFinger1.
                Assert.AreEqual(new Size(4, 3), Control<PictureBox>(edit, "picFinger1").Image.Size);

                Control<TextBox>(edit, "txtPersonName").Text = "Ravi K";
                dob.Value = new DateTime(1991, 1, 2);
                Button save = Control<Button>(edit, "btnEdit");
                // Two saves in a row must both succeed, and finger 1 must still be green after the
                // second one. Each save therefore writes the finger loaded at open, not an image
                // emptied by the save before it.
                Assert.AreEqual(new[] { UserMessege.msgUpdate, UserMessege.msgUpdate }, Answering(delegate { save.PerformClick(); save.PerformClick(); }));
            }
            DataRow row = new Main().SelectEmp("7").Rows[0];
            Assert.AreEqual("Ravi K", row["Person_Name"]);
            Assert.AreEqual(new DateTime(1991, 1, 2), row["DOB"]);
            Assert.AreEqual(Color.Green.ToArgb(), Stored(row, "finger_Image1").GetPixel(1, 1).ToArgb());
        }

        [Test]
        public void EditRefusesAnEmptyNameAndKeepsTheFingersForTheNextSave()
        {
            Store("7", "Ravi", Bmp(Picture(4, 3, Color.Green)));
            using (Edit edit = new Edit("7"))
            {
                edit.Show();
                Control<TextBox>(edit, "txtPersonName").Text = " ";
                // A blank name is refused with reqEmpName, and the row keeps Ravi.
                Assert.AreEqual(new[] { UserMessege.reqEmpName }, Answering(Control<Button>(edit, "btnEdit").PerformClick));
                Assert.AreEqual("Ravi", new Main().SelectEmp("7").Rows[0]["Person_Name"]);
                Control<TextBox>(edit, "txtPersonName").Text = "Ravi K";
                // A later save from the same form still succeeds and keeps finger 1, as the check
                // after the form closes shows.
                Assert.AreEqual(new[] { UserMessege.msgUpdate }, Answering(Control<Button>(edit, "btnEdit").PerformClick));
            }
            Assert.AreEqual(Color.Green.ToArgb(), Stored(new Main().SelectEmp("7").Rows[0], "finger_Image1").GetPixel(1, 1).ToArgb());
        }
    }
}
