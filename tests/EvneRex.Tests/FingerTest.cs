/*
 * Opens the Finger1 capture dialog by clicking picFinger3 on an Add form, then steers it from
 * Answering's per-form callback by queuing button clicks. It checks the status bar, the finger 3
 * slot and the messages. The sensors are chosen by environment variables: GINGY_FINGER names a PGM
 * picture file, and ZKFP_SENSOR_SN gives the second engine a serial. Private members
 * (Control.OnClick, the capture thread field and the OnImageReceived backing delegate) are reached
 * by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxZKFPEngXControl;
using NUnit.Framework;

namespace EvneRex.Tests
{
    /// <summary>
    /// The capture dialog as Add opens it for finger 3, with the sensor stand-ins of stubs/.
    /// </summary>
    [TestFixture]
    public class FingerTest : FormTest
    {
        [TearDown]
        public void NoSensors()
        {
            // Teardown runs even after a failed test, so the next test starts with neither sensor
            // present.
            Environment.SetEnvironmentVariable("GINGY_FINGER", null);
            Environment.SetEnvironmentVariable("ZKFP_SENSOR_SN", null);
        }

        /// <summary>
        /// Opens Finger 3 from an Add form and hands the dialog to onDialog on each timer tick
        /// until it closes; returns the Add form's picture of finger 3 and the messages shown.
        /// </summary>
        private static Image OpenFinger3(Func<Finger1, bool> onDialog, out List<string> messages)
        {
            using (Add add = new Add())
            {
                add.Show();
                Control<TextBox>(add, "txtPersonId").Text = "7";
                Control<TextBox>(add, "txtPersonName").Text = "Ravi";
                PictureBox finger3 = Control<PictureBox>(add, "picFinger3");
                bool done = false;
                messages = Answering(delegate
                {
                    // Control.OnClick is protected, so reflection is used to raise the picture
                    // box's Click.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(finger3, new object[] { EventArgs.Empty });
                }, delegate (Form form)
                {
                    // Once onDialog returns true, done stops later ticks from calling it while the
                    // dialog closes. Forms other than Finger1 are ignored.
                    if (!done && form is Finger1)
                    {
                        done = onDialog((Finger1)form);
                    }
                });
                return finger3.Image;
            }
        }

        /// <summary>
        /// Puts a picture of width x height grey values on the GingyAPI sensor.
        /// </summary>
        private static void PutFinger(int width, int height, byte[] grey)
        {
            using (FileStream pgm = File.Create("finger.pgm"))
            {
                // Binary PGM: the magic P5, a comment line, width then height, and a maximum of
                // 255, followed by width × height grey bytes row by row. A 4 by 3 picture has 12
                // bytes.
                byte[] header = System.Text.Encoding.ASCII.GetBytes("P5\n# test\n" + width + " " + height + "\n255\n");
                pgm.Write(header, 0, header.Length);
                pgm.Write(grey, 0, grey.Length);
            }
            // A full path keeps the variable valid whatever the current directory is when it is
            // read.
            Environment.SetEnvironmentVariable("GINGY_FINGER", Path.GetFullPath("finger.pgm"));
        }

        private static Thread Capture(Finger1 dialog)
        {
            // Reads the dialog's private capture thread, which is null until a capture has
            // started.
            return (Thread)typeof(Finger1).GetField("m_CaptureWithPDThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        private static void Press(Finger1 dialog, string button)
        {
            // BeginInvoke queues the click on the dialog's thread, so it runs after the current
            // callback returns instead of inside it.
            dialog.BeginInvoke((MethodInvoker)Control<Button>(dialog, button).PerformClick);
        }

        /// <summary>
        /// grey is indexed [row, column], so GetLength(1) is the width and GetLength(0) the height.
        /// Each pixel must be opaque with red, green and blue all equal to its grey value.
        /// </summary>
        private static void AssertPixels(byte[,] grey, Image image)
        {
            Assert.IsNotNull(image);
            Bitmap bitmap = (Bitmap)image;
            Assert.AreEqual(new Size(grey.GetLength(1), grey.GetLength(0)), bitmap.Size);
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    int v = grey[y, x];
                    Assert.AreEqual(Color.FromArgb(v, v, v).ToArgb(), bitmap.GetPixel(x, y).ToArgb(), "pixel " + x + "," + y);
                }
            }
        }

        [Test]
        public void TheDialogCapturesTheFingerAndSavesItAsBmpIntoTheSlot()
        {
            // Three rows of four values make a 4 by 3 picture. Cast flattens the array row by row,
            // which is the order PGM uses.
            byte[,] grey = { { 0, 40, 80, 120 }, { 160, 200, 240, 255 }, { 10, 20, 30, 50 } };
            PutFinger(4, 3, grey.Cast<byte>().ToArray());
            string status = null;
            Image captured = null;
            List<string> messages;
            Image shown = OpenFinger3(delegate (Finger1 dialog)
            {
                Thread capture = Capture(dialog);
                // Waits until the capture thread exists and has finished, so one frame has been
                // read.
                if (capture == null || capture.IsAlive)
                {
                    return false;
                }
                status = Control<StatusBar>(dialog, "statusBar2").Text;
                // A copy is taken before Save is pressed, so the capture can be compared on its
                // own with the slot that Save leaves.
                captured = Finger1.Image_Form3 == null ? null : (Image)Finger1.Image_Form3.Clone();
                Press(dialog, "btnSave");
                return true;
            }, out messages);

            Assert.IsEmpty(messages);
            Assert.AreEqual("Sensor Connected", status);
            AssertPixels(grey, captured);
            // Save writes the picture under a folder named after person id 7.
            Assert.IsTrue(File.Exists("FingerImages\\7\\fingerprint3.bmp"));
            AssertPixels(grey, Finger1.Image_Form3);
            // Add's picture box must show the very object held in the slot.
            Assert.AreSame(Finger1.Image_Form3, shown);
        }

        [TestCase("btClose")]
        [TestCase("btnSave")]
        public void DisconnectEndsTheCaptureConnectStartsAnotherAndClosingEndsThat(string closing)
        {
            // A 1024 by 1024 black picture. The first step of the callback waits until it sees the
            // capture thread alive.
            PutFinger(1024, 1024, new byte[1024 * 1024]);
            Thread first = null, second = null;
            List<string> messages;
            Image shown = OpenFinger3(delegate (Finger1 dialog)
            {
                // Each button is pressed once the one before has been handled.
                bool connectEnabled = Control<Button>(dialog, "btnInit").Enabled;
                // Each tick goes one step: press Disconnect while the capture runs, press Connect
                // once btnInit is enabled again, and when btnInit is disabled once more, take the
                // new thread and close. Setting second to first marks that Connect has been
                // pressed.
                if (first == null)
                {
                    first = Capture(dialog);
                    if (first == null || !first.IsAlive)
                    {
                        first = null;
                        return false;
                    }
                    Press(dialog, "btnDisconnect");
                }
                else if (second == null && connectEnabled)
                {
                    second = first;
                    Press(dialog, "btnInit");
                }
                else if (second == first && !connectEnabled)
                {
                    second = Capture(dialog);
                    Press(dialog, closing);
                    return true;
                }
                return false;
            }, out messages);

            Assert.IsEmpty(messages);
            // Both the btClose and the btnSave cases must end the second capture.
            Assert.IsFalse(first.IsAlive);
            Assert.AreNotSame(first, second, "Connect starts a new capture");
            Assert.IsFalse(second.IsAlive, "closing the dialog ends its capture");
            Assert.AreSame(Finger1.Image_Form3, shown);
        }

        [Test]
        public void AnImageFromTheSecondSensorFillsTheSlot()
        {
            Exception error = null;
            List<string> messages;
            Image shown = OpenFinger3(delegate (Finger1 dialog)
            {
                AxZKFPEngX engine = Control<AxZKFPEngX>(dialog, "AxZKFPEngX1");
                // An event cannot be raised from outside its class, so its backing delegate is
                // read and invoked. DynamicInvoke wraps a handler's exception in
                // TargetInvocationException, which is unwrapped into error.
                Delegate received = (Delegate)typeof(AxZKFPEngX).GetField("OnImageReceived", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
                try
                {
                    received.DynamicInvoke(engine, new IZKFPEngXEvents_OnImageReceivedEvent());
                }
                catch (TargetInvocationException e)
                {
                    error = e.InnerException;
                }
                Press(dialog, "btClose");
                return true;
            }, out messages);

            Assert.IsNull(error);
            // The event handler alone must fill the slot, even though this engine's save calls
            // return false.
            Assert.IsNotNull(Finger1.Image_Form3);
            Assert.AreSame(Finger1.Image_Form3, shown);
        }

        [Test]
        public void WithNoPictureTheSensorIsDisconnectedAndNothingIsCaptured()
        {
            // Points at a file that does not exist, so the first sensor has no picture.
            Environment.SetEnvironmentVariable("GINGY_FINGER", Path.GetFullPath("missing.pgm"));
            string status = null;
            List<string> messages;
            OpenFinger3(delegate (Finger1 dialog)
            {
                status = Control<StatusBar>(dialog, "statusBar2").Text;
                Press(dialog, "btClose");
                return true;
            }, out messages);

            Assert.IsEmpty(messages);
            Assert.AreEqual("Sensor DisConnected", status);
            Assert.IsNull(Finger1.Image_Form3);
        }

        [Test]
        public void ASecondKindOfSensorWithNoMatchingKeyIsRefusedOnConnect()
        {
            // The decrypted key is stored as XYZ-890, which differs from the serial SN-0001 set
            // next, so Connect finds no match.
            new LK().InsertLK("ABC-123", "XYZ-890");
            Environment.SetEnvironmentVariable("ZKFP_SENSOR_SN", "SN-0001");
            string status = null;
            List<string> messages;
            OpenFinger3(delegate (Finger1 dialog)
            {
                // A null status marks the first tick, which presses Connect. The next tick reads
                // the status and closes.
                if (status == null)
                {
                    status = "";
                    Press(dialog, "btnInit");
                    return false;
                }
                status = Control<StatusBar>(dialog, "statusBar2").Text;
                Press(dialog, "btClose");
                return true;
            }, out messages);

            // Exactly one message is expected: the licence refusal.
            Assert.AreEqual(new[] { UserMessege.licensekey }, messages);
            Assert.AreEqual("Sensor DisConnected", status);
        }
    }
}
