/*
 * Tests the Home form against the fresh database that FormTest sets up. The tests cover the grid's
 * ordering, deleting a row from both the grid and storage, saving a licence key once along with
 * its decrypted form, refusing a blank key, and the decryption rule itself. Clicks that raise
 * message boxes run through Answering, so the boxes are closed and their texts checked.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace EvneRex.Tests
{
    [TestFixture]
    public class HomeTest : FormTest
    {
        /// <summary>
        /// Reads the Id cell of each row in display order, so the assertions check order as well as
        /// content.
        /// </summary>
        private static object[] GridIds(Home home)
        {
            DataGridView grid = Control<DataGridView>(home, "dgvPersons");
            return grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["Id"].Value).ToArray();
        }

        [Test]
        public void TheGridShowsTheStoredPeopleOrderedById()
        {
            // People are stored out of Id order, so the expected A1, B2 order can only come from
            // sorting.
            Store("B2", "Bob", new byte[0]);
            Store("A1", "Ann", new byte[0]);
            using (Home home = new Home())
            {
                home.Show();
                Assert.AreEqual(new[] { "A1", "B2" }, GridIds(home));
                Assert.AreEqual("Ann", Control<DataGridView>(home, "dgvPersons").Rows[0].Cells["Name"].Value);
            }
        }

        [Test]
        public void DeleteRemovesTheSelectedRow()
        {
            Store("A1", "Ann", new byte[0]);
            Store("B2", "Bob", new byte[0]);
            using (Home home = new Home())
            {
                home.Show();
                // Selects the second row, which is Bob. The database query afterwards shows the
                // delete reached storage, not just the grid.
                Control<DataGridView>(home, "dgvPersons").Rows[1].Selected = true;
                Control<Button>(home, "btnDelete").PerformClick();
                Assert.AreEqual(new[] { "A1" }, GridIds(home));
                Assert.AreEqual(0, new Main().SelectEmp("B2").Rows.Count);
            }
        }

        [Test]
        public void TheLicenceButtonStoresTheKeyAndItsDecryptionOnce()
        {
            using (Home home = new Home())
            {
                home.Show();
                Button save = Control<Button>(home, "btnLicenseKey");
                Control<TextBox>(home, "txtLicenseKey").Text = "ABC-123";
                Assert.AreEqual(new[] { UserMessege.msgLicenseKeySaved }, Answering(save.PerformClick));
                Control<TextBox>(home, "txtLicenseKey").Text = "ABC-123";
                // Saving the same key a second time must report that it exists and must not add a
                // second row.
                Assert.AreEqual(new[] { UserMessege.msgLicenseKeyExists }, Answering(save.PerformClick));
            }
            DataTable device = new LK().SelectLK();
            Assert.AreEqual(1, device.Rows.Count);
            Assert.AreEqual("ABC-123", device.Rows[0]["Dev_LK"]);
            // The expected value is the key with each letter and digit moved back three places
            // with wrap-around, as in the decryption test below.
            Assert.AreEqual("XYZ-890", device.Rows[0]["License_Key"]);
        }

        [Test]
        public void AnEmptyLicenceKeyIsRefused()
        {
            using (Home home = new Home())
            {
                home.Show();
                Control<TextBox>(home, "txtLicenseKey").Text = "  ";
                Assert.AreEqual(new[] { UserMessege.reqLicenseKey }, Answering(Control<Button>(home, "btnLicenseKey").PerformClick));
            }
            Assert.AreEqual(0, new LK().SelectLK().Rows.Count);
        }

        [Test]
        public void DecryptionShiftsDigitsAndLettersBackAroundKeepsDashesAndDropsTheRest()
        {
            // With a shift of 3, a wraps to x, 1 wraps to 8, the dash stays, Z becomes W, ! is
            // dropped, 0 wraps to 7, and C wraps to Z.
            Assert.AreEqual("x8-W7Z", new Decryption().MyDecryption("a1-Z!0C", 3));
        }
    }
}
