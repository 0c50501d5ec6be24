/*
 * Runs a borderless dialog that connects a fingerprint sensor through two interfaces, the
 * AxZKFPEngX1 ActiveX engine and the SdkHelper Gingy_ calls, shows a live preview of one finger,
 * and saves it as a BMP or JPG file under FingerImages\<personId>. On load or Connect, FillLK
 * matches the engine's sensor serial against stored license keys; when Gingy_Open returns 0, a
 * background thread captures frames, expands each to 24 bits per pixel and posts it to the picture
 * box. Each frame, and each file reloaded on save, goes into one of ten static Image_Form slots
 * chosen by the static FingerNo, so the image outlives the form. Static connection fields carry
 * state from one instance of the form to the next. Save, Disconnect and Close each call EndCapture
 * before touching the SDK, so the capture thread has stopped first.
 */
namespace EvneRex
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public class Finger1 : Form
    {
        private System.ComponentModel.IContainer components;
        private StatusBar statusBar2;
        private Panel panelMain;
        private Panel panelbody;
        private Button btnSave;
        internal GroupBox GroupBox1;
        internal RadioButton rboJpg;
        internal RadioButton rdoBmp;
        private Panel panelHeader;
        private Button btnDisconnect;
        private Button btnInit;
        private Button btClose;
        private Label lbldbLK;
        private Panel panel1;
        private TextBox EDSensorSN;
        private Label lblSensorSN;
        private TextBox EDSensorIndex;
        private TextBox EDSensorNum;
        private PictureBox picFinger1;
        /// <summary>
        /// The capture thread started by the latest successful open. EndCapture joins it, and it
        /// stays null until a capture is first started.
        /// </summary>
        private Thread m_CaptureWithPDThread;
        private int fpcHandle;
        /// <summary>
        /// Counter for the IDs given to templates in OnEnroll. It starts at 0, so the first
        /// successful enrollment is added under ID 1.
        /// </summary>
        private int FID;
        private object RegTemplate;
        /// <summary>
        /// Starts true. Each successful open toggles it rather than setting it, and a capture
        /// thread starts only when the toggle leaves it false. The thread checks it before each
        /// image and after each enroll step, and sets it back to true when it ends normally, so the
        /// next open can start a new thread.
        /// </summary>
        private bool m_bCancelCapture = true;
        /// <summary>
        /// Static, so every instance shares it. It picks the Image_Form slot and the file-name
        /// suffix, and only the values 1 to 10 select a slot.
        /// </summary>
        private static int FingerNo;
        private static string SensorNum;
        private static string SensorIndex;
        private static string SensorSn;
        /// <summary>
        /// 1 after a connect, -1 after a disconnect or a failed load, and 0 before either has
        /// happened. Load treats any value other than 1 as disconnected.
        /// </summary>
        private static int MyConnection;
        /// <summary>
        /// Set by FillLK to the sensor serial once that serial equals a stored key. Connect and
        /// Load compare the engine's serial with it.
        /// </summary>
        private static string lblLicenseKey;
        AxZKFPEngXControl.AxZKFPEngX AxZKFPEngX1;
        private LK objLK = new LK();
        /// <summary>
        /// Folder name under FingerImages, trimmed when used. Only the three-argument constructor
        /// sets it.
        /// </summary>
        private string personId;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Finger1));
            this.statusBar2 = new System.Windows.Forms.StatusBar();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.EDSensorSN = new System.Windows.Forms.TextBox();
            this.lblSensorSN = new System.Windows.Forms.Label();
            this.EDSensorIndex = new System.Windows.Forms.TextBox();
            this.AxZKFPEngX1 = new AxZKFPEngXControl.AxZKFPEngX();
            this.EDSensorNum = new System.Windows.Forms.TextBox();
            this.lbldbLK = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnInit = new System.Windows.Forms.Button();
            this.panelbody = new System.Windows.Forms.Panel();
            this.picFinger1 = new System.Windows.Forms.PictureBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.rboJpg = new System.Windows.Forms.RadioButton();
            this.rdoBmp = new System.Windows.Forms.RadioButton();
            this.panelMain.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxZKFPEngX1)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.panelbody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger1)).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar2
            // 
            this.statusBar2.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.statusBar2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBar2.Location = new System.Drawing.Point(0, 447);
            this.statusBar2.Name = "statusBar2";
            this.statusBar2.Size = new System.Drawing.Size(262, 20);
            this.statusBar2.TabIndex = 30;
            this.statusBar2.Text = "Status Bar";
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Control;
            this.panelMain.BackgroundImage = global::EvneRex.Properties.Resources.eSSLlogo;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.panel1);
            this.panelMain.Controls.Add(this.lbldbLK);
            this.panelMain.Controls.Add(this.btClose);
            this.panelMain.Controls.Add(this.panelHeader);
            this.panelMain.Controls.Add(this.panelbody);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(262, 447);
            this.panelMain.TabIndex = 35;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.EDSensorSN);
            this.panel1.Controls.Add(this.lblSensorSN);
            this.panel1.Controls.Add(this.EDSensorIndex);
            this.panel1.Controls.Add(this.AxZKFPEngX1);
            this.panel1.Controls.Add(this.EDSensorNum);
            this.panel1.Location = new System.Drawing.Point(20, 145);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(191, 32);
            this.panel1.TabIndex = 36;
            this.panel1.Visible = false;
            // 
            // EDSensorSN
            // 
            this.EDSensorSN.Enabled = false;
            this.EDSensorSN.Location = new System.Drawing.Point(73, 10);
            this.EDSensorSN.Name = "EDSensorSN";
            this.EDSensorSN.Size = new System.Drawing.Size(18, 20);
            this.EDSensorSN.TabIndex = 15;
            this.EDSensorSN.Visible = false;
            // 
            // lblSensorSN
            // 
            this.lblSensorSN.AutoSize = true;
            this.lblSensorSN.Location = new System.Drawing.Point(6, 13);
            this.lblSensorSN.Name = "lblSensorSN";
            this.lblSensorSN.Size = new System.Drawing.Size(58, 13);
            this.lblSensorSN.TabIndex = 17;
            this.lblSensorSN.Text = "Sensor SN";
            this.lblSensorSN.Visible = false;
            // 
            // EDSensorIndex
            // 
            this.EDSensorIndex.Enabled = false;
            this.EDSensorIndex.Location = new System.Drawing.Point(97, 10);
            this.EDSensorIndex.Name = "EDSensorIndex";
            this.EDSensorIndex.Size = new System.Drawing.Size(19, 20);
            this.EDSensorIndex.TabIndex = 26;
            this.EDSensorIndex.Visible = false;
            // 
            // AxZKFPEngX1
            // 
            this.AxZKFPEngX1.Enabled = true;
            this.AxZKFPEngX1.Location = new System.Drawing.Point(154, 6);
            this.AxZKFPEngX1.Name = "AxZKFPEngX1";
            this.AxZKFPEngX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("AxZKFPEngX1.OcxState")));
            this.AxZKFPEngX1.Size = new System.Drawing.Size(24, 24);
            this.AxZKFPEngX1.TabIndex = 23;
            this.AxZKFPEngX1.Visible = false;
            this.AxZKFPEngX1.OnImageReceived += new AxZKFPEngXControl.IZKFPEngXEvents_OnImageReceivedEventHandler(this.AxZKFPEngX1_OnImageReceived);
            this.AxZKFPEngX1.OnEnroll += new AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollEventHandler(this.AxZKFPEngX1_OnEnroll);
            // 
            // EDSensorNum
            // 
            this.EDSensorNum.Enabled = false;
            this.EDSensorNum.Location = new System.Drawing.Point(122, 10);
            this.EDSensorNum.Name = "EDSensorNum";
            this.EDSensorNum.Size = new System.Drawing.Size(26, 20);
            this.EDSensorNum.TabIndex = 24;
            this.EDSensorNum.Visible = false;
            // 
            // lbldbLK
            // 
            this.lbldbLK.AutoSize = true;
            this.lbldbLK.Location = new System.Drawing.Point(14, 422);
            this.lbldbLK.Name = "lbldbLK";
            this.lbldbLK.Size = new System.Drawing.Size(45, 13);
            this.lbldbLK.TabIndex = 35;
            this.lbldbLK.Text = "DBA LK";
            this.lbldbLK.Visible = false;
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.White;
            this.btClose.BackgroundImage = global::EvneRex.Properties.Resources._222;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(228, 4);
            this.btClose.Margin = new System.Windows.Forms.Padding(1);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(27, 27);
            this.btClose.TabIndex = 34;
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Gray;
            this.panelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHeader.Controls.Add(this.btnDisconnect);
            this.panelHeader.Controls.Add(this.btnInit);
            this.panelHeader.Location = new System.Drawing.Point(4, 4);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(252, 93);
            this.panelHeader.TabIndex = 33;
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.BackColor = System.Drawing.SystemColors.Control;
            this.btnDisconnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDisconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisconnect.Location = new System.Drawing.Point(53, 54);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(130, 25);
            this.btnDisconnect.TabIndex = 27;
            this.btnDisconnect.Text = "DisConnect  ";
            this.btnDisconnect.UseVisualStyleBackColor = false;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnInit
            // 
            this.btnInit.BackColor = System.Drawing.SystemColors.Control;
            this.btnInit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInit.Location = new System.Drawing.Point(53, 22);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(130, 26);
            this.btnInit.TabIndex = 12;
            this.btnInit.Text = "Connect  ";
            this.btnInit.UseVisualStyleBackColor = false;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // panelbody
            // 
            this.panelbody.BackColor = System.Drawing.Color.Gray;
            this.panelbody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelbody.Controls.Add(this.picFinger1);
            this.panelbody.Controls.Add(this.btnSave);
            this.panelbody.Controls.Add(this.GroupBox1);
            this.panelbody.Location = new System.Drawing.Point(4, 100);
            this.panelbody.Name = "panelbody";
            this.panelbody.Size = new System.Drawing.Size(252, 344);
            this.panelbody.TabIndex = 32;
            // 
            // picFinger1
            // 
            this.picFinger1.BackColor = System.Drawing.Color.White;
            this.picFinger1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger1.Location = new System.Drawing.Point(10, 39);
            this.picFinger1.Name = "picFinger1";
            this.picFinger1.Size = new System.Drawing.Size(230, 270);
            this.picFinger1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger1.TabIndex = 19;
            this.picFinger1.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(74, 314);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 25);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.rboJpg);
            this.GroupBox1.Controls.Add(this.rdoBmp);
            this.GroupBox1.Location = new System.Drawing.Point(7, 5);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(232, 30);
            this.GroupBox1.TabIndex = 17;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "format";
            // 
            // rboJpg
            // 
            this.rboJpg.Location = new System.Drawing.Point(170, 10);
            this.rboJpg.Name = "rboJpg";
            this.rboJpg.Size = new System.Drawing.Size(51, 15);
            this.rboJpg.TabIndex = 1;
            this.rboJpg.Text = "JPG";
            // 
            // rdoBmp
            // 
            this.rdoBmp.Checked = true;
            this.rdoBmp.Location = new System.Drawing.Point(41, 10);
            this.rdoBmp.Name = "rdoBmp";
            this.rdoBmp.Size = new System.Drawing.Size(54, 15);
            this.rdoBmp.TabIndex = 0;
            this.rdoBmp.TabStop = true;
            this.rdoBmp.Text = "BMP";
            // 
            // Finger1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.BackgroundImage = global::EvneRex.Properties.Resources.eSSLlogo;
            this.ClientSize = new System.Drawing.Size(262, 467);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusBar2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Finger1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Finger ";
            this.Load += new System.EventHandler(this.Finger1_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AxZKFPEngX1)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelbody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFinger1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Sets the shared FingerNo after building the controls. The body panel stays hidden until
        /// a sensor connects.
        /// </summary>
        public Finger1(int FNo)
        {
            InitializeComponent();
            panelHeader.Visible = true;
            panelbody.Visible = false;
            FingerNo = FNo;
        }

        /// <summary>
        /// Leaves personId null, and FingerNo keeps whatever value any earlier instance set.
        /// </summary>
        public Finger1()
        {
            InitializeComponent();

            panelHeader.Visible = true;
            panelbody.Visible = false;
        }
        /// <summary>
        /// personId is stored before InitializeComponent and later names the folder that
        /// SaveBmpImage and SaveJpgImage write to.
        /// </summary>
        public Finger1(int FNo, string personId)
        {
            this.personId = personId;
            InitializeComponent();
            panelHeader.Visible = true;
            panelbody.Visible = false;
            FingerNo = FNo;
        }

        /// <summary>
        /// First of ten static slots, one per finger number 1 to 10. Each holds the latest preview
        /// frame or saved image for that finger and survives after the form closes.
        /// </summary>
        public static System.Drawing.Image Image_Form1
        {
            get;
            set;
        }

        public static System.Drawing.Image Image_Form2
        {
            get;
            set;
        }

        public static System.Drawing.Image Image_Form3
        {
            get;
            set;
        }

        public static System.Drawing.Image Image_Form4
        {
            get;
            set;
        }

        public static System.Drawing.Image Image_Form5
        {
            get;
            set;
        }

        public static System.Drawing.Image Image_Form6
        {
            get;
            set;
        }

        public static System.Drawing.Image Image_Form7
        {
            get;
            set;
        }

        public static System.Drawing.Image Image_Form8
        {
            get;
            set;
        }

        public static System.Drawing.Image Image_Form9
        {
            get;
            set;
        }

        public static System.Drawing.Image Image_Form10
        {
            get;
            set;
        }

        private void GuiUpdate(bool refresh)
        {
            // This flag is process-wide, not per control, and it stays false: WinForms raises no
            // cross-thread exception when the capture thread handles the window's events in
            // DoEvents. The preview itself is only changed on the window's own thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The cleared Bitmap is not disposed here, because an Image_Form slot may still hold
            // it.
            picFinger1.BeginInvoke((MethodInvoker)delegate { picFinger1.Image = null; });
            System.Windows.Forms.Application.DoEvents();

        }

        /// <summary>
        /// Copies each one-byte pixel into three consecutive bytes, so that all three channels hold
        /// the same value. For example, source {10, 200} with snapShotLength 2 becomes
        /// {10,10,10,200,200,200}. The destination must hold at least 3 × snapShotLength bytes.
        /// </summary>
        public static void ConvertRawImageTo24bpp(ref byte[] snapShot24bppPointer, byte[] snapshotPointer, int snapShotLength)
        {
            int a = 0;
            for (int i = 0; i < snapShotLength; i++)
            {
                for (int j = 1; j <= 3; j++)
                {
                    snapShot24bppPointer[a] = snapshotPointer[i];
                    a++;
                }
            }
        }

        public void SetImage(ref byte[] image, uint width, uint height)
        {
            try
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                // The image array is expected to hold width × height × 3 bytes, as produced by
                // ConvertRawImageTo24bpp.
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap((int)width, (int)height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, bitmap.PixelFormat);
                // Copies image.Length bytes in one block, starting at the bitmap's first scan
                // line.
                System.Runtime.InteropServices.Marshal.Copy(image, 0, data.Scan0, image.Length);
                bitmap.UnlockBits(data);
                // The preview and the static slot for this finger share one Bitmap object. A
                // FingerNo outside 1 to 10 only updates the preview. The preview is set on the
                // window's own thread, which disposes the frame it replaces: no slot holds that
                // frame any more.
                picFinger1.BeginInvoke((MethodInvoker)delegate
                {
                    System.Drawing.Image previous = picFinger1.Image;
                    picFinger1.Image = bitmap;
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                });
                // The slot is assigned at once on the calling thread, possibly before the posted
                // preview update runs. Both end up referring to the same Bitmap.
                switch (FingerNo)
                {
                    case 1:
                        Image_Form1 = bitmap;
                        break;
                    case 2:
                        Image_Form2 = bitmap;
                        break;
                    case 3:
                        Image_Form3 = bitmap;
                        break;
                    case 4:
                        Image_Form4 = bitmap;
                        break;
                    case 5:
                        Image_Form5 = bitmap;
                        break;
                    case 6:
                        Image_Form6 = bitmap;
                        break;
                    case 7:
                        Image_Form7 = bitmap;
                        break;
                    case 8:
                        Image_Form8 = bitmap;
                        break;
                    case 9:
                        Image_Form9 = bitmap;
                        break;
                    case 10:
                        Image_Form10 = bitmap;
                        break;
                }
            }
            catch (Exception ex)
            {
                // On the capture path this message box is raised from the background thread that
                // called SetImage.
                MessageBox.Show("Unable to display" + ex.Message);
            }
        }
        /// <summary>
        /// Runs on the capture thread. It opens capture, then makes SdkHelper.ENROLL_TIMES passes;
        /// each pass shows a frame and calls Gingy_Enroll. The cancel flag is checked before every
        /// image and after every enroll step.
        /// </summary>
        unsafe public void EnrollWithThreadFuction()
        {
            GuiUpdate(true);
            Control.CheckForIllegalCrossThreadCalls = false;
            System.Windows.Forms.Application.DoEvents();
            // width and height are filled by Gingy_Dimension through their addresses, which is why
            // the method is unsafe.
            int width = 0, height = 0, k = 0, j = 0;
            byte[] templateBuffer = new byte[SdkHelper.MAX_TEMPLATE_LEN];

            // The buffer sizes below come from the dimensions reported for IMAGE_LARGE. For
            // example, 256 × 288 gives 73,728 raw bytes and 221,184 bytes at 24 bits per pixel.
            SdkHelper.Gingy_Dimension((byte)SdkHelper.IMAGE_LARGE, &width, &height);
            SdkHelper.Gingy_StartCap();
            for (k = 0; k < SdkHelper.ENROLL_TIMES; ++k)
            {
                System.Windows.Forms.Application.DoEvents();

                // Both buffers are allocated again on each pass, and SetImage builds a new Bitmap
                // from the 24-bit one.
                byte[] snapShotRealPointer = new byte[width * height];
                byte[] snapshot24bppPointer = new byte[width * height * 3];
                while (true)
                {
                    if (this.m_bCancelCapture) //break if enroll canceled
                    {
                        SdkHelper.Gingy_EndCap();
                        SdkHelper.Gingy_EndEnroll();
                        Control.CheckForIllegalCrossThreadCalls = false;
                        return;
                    }
                    // fixed pins the array, so the pointer handed to the native call stays valid
                    // while Gingy_GetImage writes into it.
                    fixed (byte* snapshotPointerArr = &snapShotRealPointer[0])
                    {
                        SdkHelper.Gingy_GetImage(snapshotPointerArr);
                    }
                    ConvertRawImageTo24bpp(ref snapshot24bppPointer, snapShotRealPointer, (width * height));
                    SetImage(ref snapshot24bppPointer, (uint)width, (uint)height);
                    System.Windows.Forms.Application.DoEvents();

                    if (j == 0)
                        break;
                }

                // The template buffer is pinned in the same way while Gingy_Enroll writes into it.
                fixed (byte* templateBufferArr = &templateBuffer[0])
                {
                    SdkHelper.Gingy_Enroll(templateBufferArr, 10);
                }

                if (this.m_bCancelCapture)//break if enroll canceled
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                    SdkHelper.Gingy_EndCap();
                    SdkHelper.Gingy_EndEnroll();
                    return;
                }
            }
            // Normal end: capture and enrollment are closed, then the flag is reset to true so
            // that the next open's toggle turns it false and starts a new thread.
            SdkHelper.Gingy_EndCap();
            SdkHelper.Gingy_EndEnroll();
            Control.CheckForIllegalCrossThreadCalls = false;
            this.m_bCancelCapture = true;
            System.Windows.Forms.Application.DoEvents();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string MyDir;

            //point FingerImage folder for saving image
            MyDir = "FingerImages";

            String fg = "fingerprint";

            // A running capture is ended first, so it no longer replaces the slot or calls the SDK.
            EndCapture();

            // The device is opened again for Gingy_Save and closed after the file is written.
            SdkHelper.Gingy_Open(1);

            // Builds the file name from FingerNo, so 3 gives "fingerprint3". Any value outside 1
            // to 10 leaves plain "fingerprint".
            switch (FingerNo)
            {
                case 1:
                    fg += "1";
                    break;
                case 2:
                    fg += "2";
                    break;
                case 3:
                    fg += "3";
                    break;
                case 4:
                    fg += "4";
                    break;
                case 5:
                    fg += "5";
                    break;
                case 6:
                    fg += "6";
                    break;
                case 7:
                    fg += "7";
                    break;
                case 8:
                    fg += "8";
                    break;
                case 9:
                    fg += "9";
                    break;
                case 10:
                    fg += "10";
                    break;

            }

            // BMP is checked by default. Any other choice saves as JPG.
            if (rdoBmp.Checked == true)
            {
                if (AxZKFPEngX1.LastQuality != 0)
                {
                    MyDir = this.SaveBmpImage(MyDir, fg);
                }
                else if (AxZKFPEngX1.LastQuality == 0)
                {
                    MyDir = this.SaveBmpImage(MyDir, fg);

                }
            }

            else
            {
                if (AxZKFPEngX1.LastQuality != 0)
                {
                    MyDir = this.SaveJpgImage(MyDir, fg);
                }
                else if (AxZKFPEngX1.LastQuality == 0)
                {
                    MyDir = this.SaveJpgImage(MyDir, fg);

                }

            }

            // After saving, both the SDK device and the engine are closed, and the form closes
            // with them.
            SdkHelper.Gingy_Close();
            AxZKFPEngX1.EndEngine();
            this.Close();
        }


        /// <summary>
        /// Writes to FingerImages\&lt;personId&gt;\&lt;ImgName&gt;.jpg, relative to the current
        /// directory. If that file exists, GetPath1 supplies a numbered name. It returns the
        /// person's folder, not the file path.
        /// </summary>
        private string SaveJpgImage(string MyDir, string ImgName)
        {
            MyDir = MyDir + "\\" + personId.Trim();
            if (!System.IO.Directory.Exists(MyDir))
            {
                System.IO.Directory.CreateDirectory(MyDir);
            }
            //Code For Stop File Overwrite Start Here              
            string P1 = MyDir + "\\" + ImgName + ".jpg";
            if (System.IO.File.Exists(P1) == true)
            {
                P1 = GetPath1(MyDir, ImgName) + ".jpg";
            }
            //Code For Stop File Overwrite End Here
            AxZKFPEngX1.SaveJPG(P1);

            // Both this call and SaveJPG write to P1. Gingy_Save runs second, so if both write,
            // the file holds its output.
            SdkHelper.Gingy_Save((byte)SdkHelper.IMAGE_LARGE, P1);

            // Image.FromFile keeps the file open for as long as the loaded image lives, so the
            // saved file stays locked while the slot holds it.
            switch (FingerNo)
            {
                case 1:
                    Image_Form1 = System.Drawing.Image.FromFile(P1);
                    break;
                case 2:
                    Image_Form2 = System.Drawing.Image.FromFile(P1);
                    break;
                case 3:
                    Image_Form3 = System.Drawing.Image.FromFile(P1);
                    break;
                case 4:
                    Image_Form4 = System.Drawing.Image.FromFile(P1);
                    break;
                case 5:
                    Image_Form5 = System.Drawing.Image.FromFile(P1);
                    break;
                case 6:
                    Image_Form6 = System.Drawing.Image.FromFile(P1);
                    break;
                case 7:
                    Image_Form7 = System.Drawing.Image.FromFile(P1);
                    break;
                case 8:
                    Image_Form8 = System.Drawing.Image.FromFile(P1);
                    break;
                case 9:
                    Image_Form9 = System.Drawing.Image.FromFile(P1);
                    break;
                case 10:
                    Image_Form10 = System.Drawing.Image.FromFile(P1);
                    break;
            }
            return MyDir;
        }

        /// <summary>
        /// Same steps as SaveJpgImage, with a .bmp extension and GetPath for the numbered name.
        /// </summary>
        private string SaveBmpImage(string MyDir, string ImgName)
        {
            MyDir = MyDir + "\\" + personId.Trim();
            if (!System.IO.Directory.Exists(MyDir))
            {
                System.IO.Directory.CreateDirectory(MyDir);
            }
            //Code For Stop File Overwrite Start Here              
            string P1 = MyDir + "\\" + ImgName + ".bmp";
            if (System.IO.File.Exists(P1) == true)
            {
                P1 = GetPath(MyDir, ImgName) + ".bmp";
            }
            //Code For Stop File Overwrite End Here
            AxZKFPEngX1.SaveBitmap(P1);
            SdkHelper.Gingy_Save((byte)SdkHelper.IMAGE_LARGE, P1);


            switch (FingerNo)
            {
                case 1:
                    Image_Form1 = System.Drawing.Image.FromFile(P1);
                    break;
                case 2:
                    Image_Form2 = System.Drawing.Image.FromFile(P1);
                    break;
                case 3:
                    Image_Form3 = System.Drawing.Image.FromFile(P1);
                    break;
                case 4:
                    Image_Form4 = System.Drawing.Image.FromFile(P1);
                    break;
                case 5:
                    Image_Form5 = System.Drawing.Image.FromFile(P1);
                    break;
                case 6:
                    Image_Form6 = System.Drawing.Image.FromFile(P1);
                    break;
                case 7:
                    Image_Form7 = System.Drawing.Image.FromFile(P1);
                    break;
                case 8:
                    Image_Form8 = System.Drawing.Image.FromFile(P1);
                    break;
                case 9:
                    Image_Form9 = System.Drawing.Image.FromFile(P1);
                    break;
                case 10:
                    Image_Form10 = System.Drawing.Image.FromFile(P1);
                    break;
            }
            return MyDir;
        }

        /// <summary>
        /// Returns folder\name with a "-R" suffix and no extension. R is one more than the largest
        /// number found after a '-' in the folder's .bmp file names, and at least 1. Any file
        /// name's number counts, including another finger's.
        /// </summary>
        private string GetPath(string strOutputPath, string strFileName)
        {
            try
            {
                string sPath;
                string spath;
                string[] a, F;
                int R = 1, V;
                sPath = strOutputPath;
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(sPath);
                System.IO.FileInfo[] Files = dir.GetFiles();

                sPath = sPath + "\\" + strFileName;
                R = 1;
                // An empty folder returns the plain name. Callers reach this method only when the
                // plain file already exists.
                if (Files.Length == 0)
                {
                    return sPath;
                }

                for (int i = 0; i < Files.Length; i++)
                {
                    spath = System.Convert.ToString(Files[i]);
                    a = spath.Split('.');

                    // If a file's string form is fingerprint1-2.bmp, the last dot part is "bmp"
                    // and the first is "fingerprint1-2". The text after the '-' and before the
                    // next '.' gives V = 2, so R becomes 3 unless a larger number follows.
                    if (a[a.Length - 1] == "bmp" && a[0] != strFileName)
                    {
                        F = spath.Split('-');
                        if (F.Length > 1)
                        {

                            F = F[1].Split('.');
                            // Text after the '-' that is not a number makes ToInt32 throw, and the
                            // catch passes the exception on.
                            V = System.Convert.ToInt32(F[0]);
                            if (V >= R)
                            {
                                R = V + 1;
                            }
                        }

                    }
                }

                sPath = sPath + "-" + R;
                return sPath;

            }

            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Same numbering as GetPath, but it scans .jpg files. SaveJpgImage uses it.
        /// </summary>
        private string GetPath1(string strOutputPath, string strFileName)
        {
            try
            {
                string sPath;
                string spath;
                string[] a, F;
                int R = 1, V;
                sPath = strOutputPath;
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(sPath);
                System.IO.FileInfo[] Files = dir.GetFiles();

                sPath = sPath + "\\" + strFileName;
                R = 1;
                if (Files.Length == 0)
                {
                    return sPath;
                }

                for (int i = 0; i < Files.Length; i++)
                {
                    spath = System.Convert.ToString(Files[i]);
                    a = spath.Split('.');

                    if (a[a.Length - 1] == "jpg" && a[0] != strFileName)
                    {
                        F = spath.Split('-');
                        if (F.Length > 1)
                        {

                            F = F[1].Split('.');
                            V = System.Convert.ToInt32(F[0]);
                            if (V >= R)
                            {
                                R = V + 1;
                            }
                        }

                    }
                }

                sPath = sPath + "-" + R;
                return sPath;

            }

            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// FillLK runs first so that lblLicenseKey is set before the engine's serial is compared
        /// with it. The Gingy_Open check then runs whatever the engine outcome was.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            FillLK();

            if ((AxZKFPEngX1.InitEngine() == 0) && AxZKFPEngX1.SensorSN != null && AxZKFPEngX1.SensorSN != "")
            {
                // The sensor fields, the shared static copies and MyConnection are set only when
                // the serial equals the key FillLK stored.
                if (AxZKFPEngX1.SensorSN == lblLicenseKey)
                {
                    EDSensorNum.Text = Convert.ToString(AxZKFPEngX1.SensorCount);
                    EDSensorIndex.Text = Convert.ToString(AxZKFPEngX1.SensorIndex);
                    EDSensorSN.Text = AxZKFPEngX1.SensorSN;
                    statusBar2.Text = "Sensor Connected";
                    btnInit.Enabled = false;
                    panelbody.Visible = true;
                    panelHeader.Visible = true;
                    SensorNum = Convert.ToString(AxZKFPEngX1.SensorCount);
                    SensorIndex = Convert.ToString(AxZKFPEngX1.SensorIndex);
                    SensorSn = AxZKFPEngX1.SensorSN;
                    MyConnection = 1;
                    btnDisconnect.Enabled = true;
                    
                }
                else
                {
                    MessageBox.Show(UserMessege.licensekey);
                    statusBar2.Text = "Sensor DisConnected";
                }
            }

            int openRet = SdkHelper.Gingy_Open(1);
            // A return of 0 counts as connected. The flag toggle then starts the capture thread
            // only if the flag was true.
            if (openRet == 0)
            {
                btnInit.Enabled = false;
                MyConnection = 1;
                btnDisconnect.Enabled = true;
                panelbody.Visible = true;
                panelHeader.Visible = true;
                m_bCancelCapture = !m_bCancelCapture;
                if (!m_bCancelCapture)
                {
                    m_CaptureWithPDThread = new System.Threading.Thread(EnrollWithThreadFuction); m_CaptureWithPDThread.Name = "EnrollWithThreadFuction"; m_CaptureWithPDThread.Start();
                }
            }
            // When the return is -19 and the engine reports no serial, the sensor fields are
            // cleared and MyConnection becomes -1.
            if (openRet == -19 && AxZKFPEngX1.SensorSN == null)
            {
                statusBar2.Text = "Sensor DisConnected";
                EDSensorIndex.Text = "";
                EDSensorNum.Text = "";
                EDSensorSN.Text = "";
                MyConnection = -1;
            }
        }

        /// <summary>
        /// The engine draws its latest image into a new Bitmap the size of the preview. That Bitmap
        /// replaces the preview and fills the slot for FingerNo.
        /// </summary>
        private void AxZKFPEngX1_OnImageReceived(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnImageReceivedEvent e)
        {

            // The engine prints its image into a bitmap of the picture box's size, which the
            // preview and the slot for this finger then share.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(picFinger1.Width, picFinger1.Height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
            {
                // The engine draws through a raw device context. The HDC must be released before
                // the Graphics is used or disposed.
                System.IntPtr dc1 = g.GetHdc();
                AxZKFPEngX1.PrintImageAt(dc1.ToInt32(), 0, 0, picFinger1.Width, picFinger1.Height);
                g.ReleaseHdc(dc1);
            }
            picFinger1.Image = bitmap;
            switch (FingerNo)
            {
                case 1:
                    Image_Form1 = bitmap;
                    break;
                case 2:
                    Image_Form2 = bitmap;
                    break;
                case 3:
                    Image_Form3 = bitmap;
                    break;
                case 4:
                    Image_Form4 = bitmap;
                    break;
                case 5:
                    Image_Form5 = bitmap;
                    break;
                case 6:
                    Image_Form6 = bitmap;
                    break;
                case 7:
                    Image_Form7 = bitmap;
                    break;
                case 8:
                    Image_Form8 = bitmap;
                    break;
                case 9:
                    Image_Form9 = bitmap;
                    break;
                case 10:
                    Image_Form10 = bitmap;
                    break;
            }
        }

        /// <summary>
        /// On a successful enrollment, FID is increased, so the first success uses ID 1. The
        /// template is kept in RegTemplate and added to the cache under fpcHandle.
        /// </summary>
        private void AxZKFPEngX1_OnEnroll(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollEvent e)
        {
            if (e.actionResult == true)
            {
                FID++;
                RegTemplate = e.aTemplate;
                AxZKFPEngX1.AddRegTemplateToFPCacheDB(fpcHandle, FID, e.aTemplate);
                MessageBox.Show("Register Success", "Warn", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Rebuilds the connection state when the form opens. The static MyConnection and sensor
        /// values left by an earlier instance decide whether the device is first reset.
        /// </summary>
        private void Finger1_Load(object sender, EventArgs e)
        {
            FillLK();

            // Any value other than 1 closes the SDK device and the engine before they are started
            // again below.
            if (MyConnection != 1)
            {
                statusBar2.Text = "Sensor DisConnected";
                EDSensorIndex.Text = "";
                EDSensorNum.Text = "";
                EDSensorSN.Text = "";
                MyConnection = -1;
                SdkHelper.Gingy_Close();
                AxZKFPEngX1.EndEngine();
                btnDisconnect.Enabled = false;
                btnInit.Enabled = true;
            }

            // When the serial matches the key, the static sensor values from the last Connect are
            // shown rather than read again.
            if (AxZKFPEngX1.InitEngine() == 0)
            {
                if (AxZKFPEngX1.SensorSN != null && AxZKFPEngX1.SensorSN != "" && AxZKFPEngX1.SensorSN == lblLicenseKey)
                {
                    EDSensorNum.Text = SensorNum;
                    EDSensorIndex.Text = SensorIndex;
                    EDSensorSN.Text = SensorSn;
                    MyConnection = 1;
                    statusBar2.Text = "Sensor Connected";
                    btnInit.Enabled = false;
                    btnDisconnect.Enabled = true;
                    panelbody.Visible = true;
                    panelHeader.Visible = true;
                }
            }

            // Same start rule as Connect: an open returning 0 toggles the flag and starts a
            // capture thread when the flag becomes false.
            int openRet = SdkHelper.Gingy_Open(1);
            if (openRet == 0)
            {
                m_bCancelCapture = !m_bCancelCapture;
                MyConnection = 1;
                statusBar2.Text = "Sensor Connected";
                btnInit.Enabled = false;
                btnDisconnect.Enabled = true;

                panelbody.Visible = true;
                panelHeader.Visible = true;

                if (!m_bCancelCapture)
                {
                    m_CaptureWithPDThread = new System.Threading.Thread(EnrollWithThreadFuction); m_CaptureWithPDThread.Name = "EnrollWithThreadFuction"; m_CaptureWithPDThread.Start();
                }
            }
            if (openRet == -19 && AxZKFPEngX1.SensorSN == null)
            {
                statusBar2.Text = "Sensor DisConnected";
            }
        }

        /// <summary>
        /// Loads the key table from objLK.SelectLK(). For each row it copies License_Key into the
        /// hidden label and stops at the first key equal to the engine's serial, storing that
        /// serial in lblLicenseKey. With no rows, lblLicenseKey keeps its earlier static value.
        /// </summary>
        private void FillLK()
        {
            try
            {
                int openRet = SdkHelper.Gingy_Open(1);
                System.Data.DataTable table1 = objLK.SelectLK();
                for (int i = 0; i < table1.Rows.Count; i++)
                {
                    System.Data.DataRow dr = table1.Rows[i];
                    lbldbLK.Text = table1.Rows[i]["License_Key"].ToString();
                    // InitEngine is called again for every row, and a row whose key differs moves
                    // on to the next one.
                    if ((AxZKFPEngX1.InitEngine() == 0) && AxZKFPEngX1.SensorSN != null && AxZKFPEngX1.SensorSN != "")
                    {
                        if (AxZKFPEngX1.SensorSN == lbldbLK.Text.Trim())
                        {
                            lblLicenseKey = AxZKFPEngX1.SensorSN; break;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    else if (openRet == -19 && AxZKFPEngX1.SensorSN == null)
                    {
                        // Shown and the loop stopped when the engine did not start and the open
                        // above returned -19 with no serial.
                        MessageBox.Show("Please Connect Device OR Take License Key"); break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from the table read or the engine shows the same license message
                // and leaves lblLicenseKey unchanged.
                MessageBox.Show(UserMessege.licensekey);
            }
        }

        /// <summary>
        /// Sets the cancel flag and waits for a running capture thread to see it and end. The
        /// thread only posts to the window, so this wait on the window's thread can't deadlock.
        /// </summary>
        private void EndCapture()
        {
            m_bCancelCapture = true;
            // The field is null before any capture has started. Join on a thread that has already
            // finished returns at once.
            if (m_CaptureWithPDThread != null)
            {
                m_CaptureWithPDThread.Join();
            }
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            statusBar2.Text = "Sensor DisConnected";
            EDSensorIndex.Text = "";
            EDSensorNum.Text = "";
            EDSensorSN.Text = "";
            MyConnection = -1;
            // The running capture is ended first, so the next Connect starts a new one.
            EndCapture();
            // Runs only after the capture thread has stopped: capture and enrollment end, the
            // device closes, then the engine ends.
            SdkHelper.Gingy_EndCap();
            SdkHelper.Gingy_EndEnroll();
            SdkHelper.Gingy_Close();
            AxZKFPEngX1.EndEngine();
            btnDisconnect.Enabled = false;
            btnInit.Enabled = true;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Clearing the preview does not dispose the Bitmap, so the Image_Form slot for this
            // finger still holds it.
            picFinger1.Image = null;
            picFinger1.Invalidate();
            picFinger1.Refresh();
            statusBar2.Text = "Sensor DisConnected";
            EDSensorIndex.Text = "";
            EDSensorNum.Text = "";
            EDSensorSN.Text = "";
            MyConnection = -1;
            EndCapture();
            SdkHelper.Gingy_EndCap();
            SdkHelper.Gingy_EndEnroll();
            SdkHelper.Gingy_Close();
            AxZKFPEngX1.EndEngine();
            btnDisconnect.Enabled = false;
            btnInit.Enabled = true;
            // Same teardown as Disconnect, followed by closing the form.
            this.Close();
        }
    }
}
