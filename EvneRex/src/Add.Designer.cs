namespace EvneRex
{
    partial class Add
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Add));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFill = new System.Windows.Forms.Label();
            this.lblPhoto = new System.Windows.Forms.Label();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.txtBranch = new System.Windows.Forms.TextBox();
            this.txtDept = new System.Windows.Forms.TextBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.txtDob = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.lblPersonId = new System.Windows.Forms.Label();
            this.lblPersonName = new System.Windows.Forms.Label();
            this.lblStar6 = new System.Windows.Forms.Label();
            this.lblFatherName = new System.Windows.Forms.Label();
            this.lblMotherName = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblStar2 = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblStar1 = new System.Windows.Forms.Label();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtPersonId = new System.Windows.Forms.TextBox();
            this.txtPersonName = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtFatherName = new System.Windows.Forms.TextBox();
            this.txtMotherName = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblFillTemp = new System.Windows.Forms.Label();
            this.lblFinger10 = new System.Windows.Forms.Label();
            this.lblFinger9 = new System.Windows.Forms.Label();
            this.lblFinger8 = new System.Windows.Forms.Label();
            this.lblFinger7 = new System.Windows.Forms.Label();
            this.lblFinger6 = new System.Windows.Forms.Label();
            this.lblFinger5 = new System.Windows.Forms.Label();
            this.lblFinger4 = new System.Windows.Forms.Label();
            this.llbFinger3 = new System.Windows.Forms.Label();
            this.lblFinger2 = new System.Windows.Forms.Label();
            this.lblFinger1 = new System.Windows.Forms.Label();
            this.picFinger7 = new System.Windows.Forms.PictureBox();
            this.picFinger8 = new System.Windows.Forms.PictureBox();
            this.picFinger9 = new System.Windows.Forms.PictureBox();
            this.picFinger10 = new System.Windows.Forms.PictureBox();
            this.picFinger6 = new System.Windows.Forms.PictureBox();
            this.picFinger2 = new System.Windows.Forms.PictureBox();
            this.picFinger3 = new System.Windows.Forms.PictureBox();
            this.picFinger4 = new System.Windows.Forms.PictureBox();
            this.picFinger5 = new System.Windows.Forms.PictureBox();
            this.picFinger1 = new System.Windows.Forms.PictureBox();
            this.panelbutton = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.OFD = new System.Windows.Forms.OpenFileDialog();
            this.SFD = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger1)).BeginInit();
            this.panelbutton.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblFill);
            this.panel1.Controls.Add(this.lblPhoto);
            this.panel1.Controls.Add(this.picPhoto);
            this.panel1.Controls.Add(this.txtBranch);
            this.panel1.Controls.Add(this.txtDept);
            this.panel1.Controls.Add(this.txtLocation);
            this.panel1.Controls.Add(this.txtDob);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.lblPersonId);
            this.panel1.Controls.Add(this.lblPersonName);
            this.panel1.Controls.Add(this.lblStar6);
            this.panel1.Controls.Add(this.lblFatherName);
            this.panel1.Controls.Add(this.lblMotherName);
            this.panel1.Controls.Add(this.lblDepartment);
            this.panel1.Controls.Add(this.lblBranch);
            this.panel1.Controls.Add(this.lblStar2);
            this.panel1.Controls.Add(this.lblLocation);
            this.panel1.Controls.Add(this.lblStar1);
            this.panel1.Controls.Add(this.lblDOB);
            this.panel1.Controls.Add(this.lblAddress);
            this.panel1.Controls.Add(this.txtPersonId);
            this.panel1.Controls.Add(this.txtPersonName);
            this.panel1.Controls.Add(this.txtAddress);
            this.panel1.Controls.Add(this.txtFatherName);
            this.panel1.Controls.Add(this.txtMotherName);
            this.panel1.Location = new System.Drawing.Point(8, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(374, 588);
            this.panel1.TabIndex = 0;
            // 
            // lblFill
            // 
            this.lblFill.AutoSize = true;
            this.lblFill.BackColor = System.Drawing.Color.White;
            this.lblFill.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFill.ForeColor = System.Drawing.Color.Red;
            this.lblFill.Location = new System.Drawing.Point(54, 3);
            this.lblFill.Name = "lblFill";
            this.lblFill.Size = new System.Drawing.Size(231, 17);
            this.lblFill.TabIndex = 63;
            this.lblFill.Text = "Please Fill The Following Details......";
            // 
            // lblPhoto
            // 
            this.lblPhoto.AutoSize = true;
            this.lblPhoto.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhoto.Location = new System.Drawing.Point(17, 464);
            this.lblPhoto.Name = "lblPhoto";
            this.lblPhoto.Size = new System.Drawing.Size(49, 16);
            this.lblPhoto.TabIndex = 62;
            this.lblPhoto.Text = "Photo";
            // 
            // picPhoto
            // 
            this.picPhoto.BackColor = System.Drawing.Color.White;
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhoto.Location = new System.Drawing.Point(132, 385);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(195, 194);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPhoto.TabIndex = 61;
            this.picPhoto.TabStop = false;
            this.picPhoto.Click += new System.EventHandler(this.picPhoto_Click);
            // 
            // txtBranch
            // 
            this.txtBranch.Location = new System.Drawing.Point(177, 248);
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.Size = new System.Drawing.Size(130, 20);
            this.txtBranch.TabIndex = 60;
            // 
            // txtDept
            // 
            this.txtDept.Location = new System.Drawing.Point(177, 214);
            this.txtDept.Name = "txtDept";
            this.txtDept.Size = new System.Drawing.Size(130, 20);
            this.txtDept.TabIndex = 59;
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(177, 181);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(130, 20);
            this.txtLocation.TabIndex = 58;
            // 
            // txtDob
            // 
            this.txtDob.Location = new System.Drawing.Point(177, 282);
            this.txtDob.Name = "txtDob";
            this.txtDob.Size = new System.Drawing.Size(107, 20);
            this.txtDob.TabIndex = 57;
            this.txtDob.Click += new System.EventHandler(this.txtDob_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dateTimePicker1.Location = new System.Drawing.Point(281, 282);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dateTimePicker1.Size = new System.Drawing.Size(17, 20);
            this.dateTimePicker1.TabIndex = 56;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.txtDob_Click);
            // 
            // lblPersonId
            // 
            this.lblPersonId.AutoSize = true;
            this.lblPersonId.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPersonId.Location = new System.Drawing.Point(15, 43);
            this.lblPersonId.Name = "lblPersonId";
            this.lblPersonId.Size = new System.Drawing.Size(75, 16);
            this.lblPersonId.TabIndex = 39;
            this.lblPersonId.Text = "Person Id";
            // 
            // lblPersonName
            // 
            this.lblPersonName.AutoSize = true;
            this.lblPersonName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPersonName.Location = new System.Drawing.Point(15, 77);
            this.lblPersonName.Name = "lblPersonName";
            this.lblPersonName.Size = new System.Drawing.Size(101, 16);
            this.lblPersonName.TabIndex = 40;
            this.lblPersonName.Text = "Person Name";
            // 
            // lblStar6
            // 
            this.lblStar6.AutoSize = true;
            this.lblStar6.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStar6.ForeColor = System.Drawing.Color.Red;
            this.lblStar6.Location = new System.Drawing.Point(115, 285);
            this.lblStar6.Name = "lblStar6";
            this.lblStar6.Size = new System.Drawing.Size(17, 22);
            this.lblStar6.TabIndex = 55;
            this.lblStar6.Text = "*";
            // 
            // lblFatherName
            // 
            this.lblFatherName.AutoSize = true;
            this.lblFatherName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFatherName.Location = new System.Drawing.Point(15, 113);
            this.lblFatherName.Name = "lblFatherName";
            this.lblFatherName.Size = new System.Drawing.Size(97, 16);
            this.lblFatherName.TabIndex = 41;
            this.lblFatherName.Text = "Father Name";
            // 
            // lblMotherName
            // 
            this.lblMotherName.AutoSize = true;
            this.lblMotherName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMotherName.Location = new System.Drawing.Point(15, 147);
            this.lblMotherName.Name = "lblMotherName";
            this.lblMotherName.Size = new System.Drawing.Size(102, 16);
            this.lblMotherName.TabIndex = 42;
            this.lblMotherName.Text = "Mother Name";
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepartment.Location = new System.Drawing.Point(15, 214);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(90, 16);
            this.lblDepartment.TabIndex = 43;
            this.lblDepartment.Text = "Department";
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBranch.Location = new System.Drawing.Point(15, 252);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(58, 16);
            this.lblBranch.TabIndex = 44;
            this.lblBranch.Text = "Branch";
            // 
            // lblStar2
            // 
            this.lblStar2.AutoSize = true;
            this.lblStar2.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStar2.ForeColor = System.Drawing.Color.Red;
            this.lblStar2.Location = new System.Drawing.Point(115, 77);
            this.lblStar2.Name = "lblStar2";
            this.lblStar2.Size = new System.Drawing.Size(17, 22);
            this.lblStar2.TabIndex = 54;
            this.lblStar2.Text = "*";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(15, 181);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(68, 16);
            this.lblLocation.TabIndex = 45;
            this.lblLocation.Text = "Location";
            // 
            // lblStar1
            // 
            this.lblStar1.AutoSize = true;
            this.lblStar1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStar1.ForeColor = System.Drawing.Color.Red;
            this.lblStar1.Location = new System.Drawing.Point(115, 43);
            this.lblStar1.Name = "lblStar1";
            this.lblStar1.Size = new System.Drawing.Size(17, 22);
            this.lblStar1.TabIndex = 53;
            this.lblStar1.Text = "*";
            // 
            // lblDOB
            // 
            this.lblDOB.AutoSize = true;
            this.lblDOB.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDOB.Location = new System.Drawing.Point(15, 285);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(96, 16);
            this.lblDOB.TabIndex = 46;
            this.lblDOB.Text = "Date of Birth";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(17, 330);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(66, 16);
            this.lblAddress.TabIndex = 47;
            this.lblAddress.Text = "Address";
            // 
            // txtPersonId
            // 
            this.txtPersonId.Location = new System.Drawing.Point(177, 43);
            this.txtPersonId.Name = "txtPersonId";
            this.txtPersonId.Size = new System.Drawing.Size(130, 20);
            this.txtPersonId.TabIndex = 48;
            // 
            // txtPersonName
            // 
            this.txtPersonName.Location = new System.Drawing.Point(177, 77);
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.Size = new System.Drawing.Size(130, 20);
            this.txtPersonName.TabIndex = 49;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(156, 314);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(160, 60);
            this.txtAddress.TabIndex = 52;
            // 
            // txtFatherName
            // 
            this.txtFatherName.Location = new System.Drawing.Point(177, 113);
            this.txtFatherName.Name = "txtFatherName";
            this.txtFatherName.Size = new System.Drawing.Size(130, 20);
            this.txtFatherName.TabIndex = 50;
            // 
            // txtMotherName
            // 
            this.txtMotherName.Location = new System.Drawing.Point(177, 147);
            this.txtMotherName.Name = "txtMotherName";
            this.txtMotherName.Size = new System.Drawing.Size(130, 20);
            this.txtMotherName.TabIndex = 51;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblFillTemp);
            this.panel2.Controls.Add(this.lblFinger10);
            this.panel2.Controls.Add(this.lblFinger9);
            this.panel2.Controls.Add(this.lblFinger8);
            this.panel2.Controls.Add(this.lblFinger7);
            this.panel2.Controls.Add(this.lblFinger6);
            this.panel2.Controls.Add(this.lblFinger5);
            this.panel2.Controls.Add(this.lblFinger4);
            this.panel2.Controls.Add(this.llbFinger3);
            this.panel2.Controls.Add(this.lblFinger2);
            this.panel2.Controls.Add(this.lblFinger1);
            this.panel2.Controls.Add(this.picFinger7);
            this.panel2.Controls.Add(this.picFinger8);
            this.panel2.Controls.Add(this.picFinger9);
            this.panel2.Controls.Add(this.picFinger10);
            this.panel2.Controls.Add(this.picFinger6);
            this.panel2.Controls.Add(this.picFinger2);
            this.panel2.Controls.Add(this.picFinger3);
            this.panel2.Controls.Add(this.picFinger4);
            this.panel2.Controls.Add(this.picFinger5);
            this.panel2.Controls.Add(this.picFinger1);
            this.panel2.Location = new System.Drawing.Point(389, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(866, 529);
            this.panel2.TabIndex = 1;
            // 
            // lblFillTemp
            // 
            this.lblFillTemp.AutoSize = true;
            this.lblFillTemp.BackColor = System.Drawing.Color.White;
            this.lblFillTemp.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFillTemp.ForeColor = System.Drawing.Color.Red;
            this.lblFillTemp.Location = new System.Drawing.Point(302, 4);
            this.lblFillTemp.Name = "lblFillTemp";
            this.lblFillTemp.Size = new System.Drawing.Size(228, 17);
            this.lblFillTemp.TabIndex = 64;
            this.lblFillTemp.Text = "Please Fill The Finger Templates.....";
            // 
            // lblFinger10
            // 
            this.lblFinger10.AutoSize = true;
            this.lblFinger10.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinger10.Location = new System.Drawing.Point(743, 489);
            this.lblFinger10.Name = "lblFinger10";
            this.lblFinger10.Size = new System.Drawing.Size(57, 14);
            this.lblFinger10.TabIndex = 29;
            this.lblFinger10.Text = "Finger 10";
            // 
            // lblFinger9
            // 
            this.lblFinger9.AutoSize = true;
            this.lblFinger9.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinger9.Location = new System.Drawing.Point(573, 489);
            this.lblFinger9.Name = "lblFinger9";
            this.lblFinger9.Size = new System.Drawing.Size(51, 14);
            this.lblFinger9.TabIndex = 28;
            this.lblFinger9.Text = "Finger 9";
            // 
            // lblFinger8
            // 
            this.lblFinger8.AutoSize = true;
            this.lblFinger8.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinger8.Location = new System.Drawing.Point(416, 489);
            this.lblFinger8.Name = "lblFinger8";
            this.lblFinger8.Size = new System.Drawing.Size(51, 14);
            this.lblFinger8.TabIndex = 27;
            this.lblFinger8.Text = "Finger 8";
            // 
            // lblFinger7
            // 
            this.lblFinger7.AutoSize = true;
            this.lblFinger7.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinger7.Location = new System.Drawing.Point(238, 489);
            this.lblFinger7.Name = "lblFinger7";
            this.lblFinger7.Size = new System.Drawing.Size(51, 14);
            this.lblFinger7.TabIndex = 26;
            this.lblFinger7.Text = "Finger 7";
            // 
            // lblFinger6
            // 
            this.lblFinger6.AutoSize = true;
            this.lblFinger6.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinger6.Location = new System.Drawing.Point(56, 489);
            this.lblFinger6.Name = "lblFinger6";
            this.lblFinger6.Size = new System.Drawing.Size(51, 14);
            this.lblFinger6.TabIndex = 25;
            this.lblFinger6.Text = "Finger 6";
            // 
            // lblFinger5
            // 
            this.lblFinger5.AutoSize = true;
            this.lblFinger5.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinger5.Location = new System.Drawing.Point(743, 248);
            this.lblFinger5.Name = "lblFinger5";
            this.lblFinger5.Size = new System.Drawing.Size(51, 14);
            this.lblFinger5.TabIndex = 24;
            this.lblFinger5.Text = "Finger 5";
            // 
            // lblFinger4
            // 
            this.lblFinger4.AutoSize = true;
            this.lblFinger4.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinger4.Location = new System.Drawing.Point(573, 248);
            this.lblFinger4.Name = "lblFinger4";
            this.lblFinger4.Size = new System.Drawing.Size(51, 14);
            this.lblFinger4.TabIndex = 23;
            this.lblFinger4.Text = "Finger 4";
            // 
            // llbFinger3
            // 
            this.llbFinger3.AutoSize = true;
            this.llbFinger3.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llbFinger3.Location = new System.Drawing.Point(416, 248);
            this.llbFinger3.Name = "llbFinger3";
            this.llbFinger3.Size = new System.Drawing.Size(51, 14);
            this.llbFinger3.TabIndex = 22;
            this.llbFinger3.Text = "Finger 3";
            // 
            // lblFinger2
            // 
            this.lblFinger2.AutoSize = true;
            this.lblFinger2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinger2.Location = new System.Drawing.Point(238, 248);
            this.lblFinger2.Name = "lblFinger2";
            this.lblFinger2.Size = new System.Drawing.Size(51, 14);
            this.lblFinger2.TabIndex = 21;
            this.lblFinger2.Text = "Finger 2";
            // 
            // lblFinger1
            // 
            this.lblFinger1.AutoSize = true;
            this.lblFinger1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinger1.Location = new System.Drawing.Point(56, 248);
            this.lblFinger1.Name = "lblFinger1";
            this.lblFinger1.Size = new System.Drawing.Size(51, 14);
            this.lblFinger1.TabIndex = 20;
            this.lblFinger1.Text = "Finger 1";
            // 
            // picFinger7
            // 
            this.picFinger7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger7.Location = new System.Drawing.Point(182, 286);
            this.picFinger7.Name = "picFinger7";
            this.picFinger7.Size = new System.Drawing.Size(162, 190);
            this.picFinger7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger7.TabIndex = 19;
            this.picFinger7.TabStop = false;
            this.picFinger7.Click += new System.EventHandler(this.picFinger7_Click);
            // 
            // picFinger8
            // 
            this.picFinger8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger8.Location = new System.Drawing.Point(351, 286);
            this.picFinger8.Name = "picFinger8";
            this.picFinger8.Size = new System.Drawing.Size(162, 190);
            this.picFinger8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger8.TabIndex = 18;
            this.picFinger8.TabStop = false;
            this.picFinger8.Click += new System.EventHandler(this.picFinger8_Click);
            // 
            // picFinger9
            // 
            this.picFinger9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger9.Location = new System.Drawing.Point(519, 286);
            this.picFinger9.Name = "picFinger9";
            this.picFinger9.Size = new System.Drawing.Size(162, 190);
            this.picFinger9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger9.TabIndex = 17;
            this.picFinger9.TabStop = false;
            this.picFinger9.Click += new System.EventHandler(this.picFinger9_Click);
            // 
            // picFinger10
            // 
            this.picFinger10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger10.Location = new System.Drawing.Point(688, 286);
            this.picFinger10.Name = "picFinger10";
            this.picFinger10.Size = new System.Drawing.Size(162, 190);
            this.picFinger10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger10.TabIndex = 16;
            this.picFinger10.TabStop = false;
            this.picFinger10.Click += new System.EventHandler(this.picFinger10_Click);
            // 
            // picFinger6
            // 
            this.picFinger6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger6.Location = new System.Drawing.Point(14, 286);
            this.picFinger6.Name = "picFinger6";
            this.picFinger6.Size = new System.Drawing.Size(162, 190);
            this.picFinger6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger6.TabIndex = 15;
            this.picFinger6.TabStop = false;
            this.picFinger6.Click += new System.EventHandler(this.picFinger6_Click);
            // 
            // picFinger2
            // 
            this.picFinger2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger2.Location = new System.Drawing.Point(181, 48);
            this.picFinger2.Name = "picFinger2";
            this.picFinger2.Size = new System.Drawing.Size(162, 190);
            this.picFinger2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger2.TabIndex = 14;
            this.picFinger2.TabStop = false;
            this.picFinger2.Click += new System.EventHandler(this.picFinger2_Click);
            // 
            // picFinger3
            // 
            this.picFinger3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger3.Location = new System.Drawing.Point(350, 48);
            this.picFinger3.Name = "picFinger3";
            this.picFinger3.Size = new System.Drawing.Size(162, 190);
            this.picFinger3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger3.TabIndex = 13;
            this.picFinger3.TabStop = false;
            this.picFinger3.Click += new System.EventHandler(this.picFinger3_Click);
            // 
            // picFinger4
            // 
            this.picFinger4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger4.Location = new System.Drawing.Point(518, 48);
            this.picFinger4.Name = "picFinger4";
            this.picFinger4.Size = new System.Drawing.Size(162, 190);
            this.picFinger4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger4.TabIndex = 12;
            this.picFinger4.TabStop = false;
            this.picFinger4.Click += new System.EventHandler(this.picFinger4_Click);
            // 
            // picFinger5
            // 
            this.picFinger5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger5.Location = new System.Drawing.Point(687, 48);
            this.picFinger5.Name = "picFinger5";
            this.picFinger5.Size = new System.Drawing.Size(162, 190);
            this.picFinger5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger5.TabIndex = 11;
            this.picFinger5.TabStop = false;
            this.picFinger5.Click += new System.EventHandler(this.picFinger5_Click);
            // 
            // picFinger1
            // 
            this.picFinger1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFinger1.Location = new System.Drawing.Point(13, 48);
            this.picFinger1.Name = "picFinger1";
            this.picFinger1.Size = new System.Drawing.Size(162, 190);
            this.picFinger1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFinger1.TabIndex = 10;
            this.picFinger1.TabStop = false;
            this.picFinger1.Click += new System.EventHandler(this.picFinger1_Click);
            // 
            // panelbutton
            // 
            this.panelbutton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelbutton.Controls.Add(this.btnClose);
            this.panelbutton.Controls.Add(this.btnAdd);
            this.panelbutton.Location = new System.Drawing.Point(393, 552);
            this.panelbutton.Name = "panelbutton";
            this.panelbutton.Size = new System.Drawing.Size(866, 39);
            this.panelbutton.TabIndex = 37;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(667, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(163, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(401, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(169, 25);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1262, 595);
            this.Controls.Add(this.panelbutton);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add";
            this.Load += new System.EventHandler(this.Add_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFinger1)).EndInit();
            this.panelbutton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtBranch;
        private System.Windows.Forms.TextBox txtDept;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.TextBox txtDob;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label lblPersonId;
        private System.Windows.Forms.Label lblPersonName;
        private System.Windows.Forms.Label lblStar6;
        private System.Windows.Forms.Label lblFatherName;
        private System.Windows.Forms.Label lblMotherName;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblStar2;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblStar1;
        private System.Windows.Forms.Label lblDOB;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtPersonId;
        private System.Windows.Forms.TextBox txtPersonName;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtFatherName;
        private System.Windows.Forms.TextBox txtMotherName;
        private System.Windows.Forms.Label lblPhoto;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.PictureBox picFinger7;
        private System.Windows.Forms.PictureBox picFinger8;
        private System.Windows.Forms.PictureBox picFinger9;
        private System.Windows.Forms.PictureBox picFinger10;
        private System.Windows.Forms.PictureBox picFinger6;
        private System.Windows.Forms.PictureBox picFinger2;
        private System.Windows.Forms.PictureBox picFinger3;
        private System.Windows.Forms.PictureBox picFinger4;
        private System.Windows.Forms.PictureBox picFinger5;
        private System.Windows.Forms.PictureBox picFinger1;
        private System.Windows.Forms.Label lblFinger10;
        private System.Windows.Forms.Label lblFinger9;
        private System.Windows.Forms.Label lblFinger8;
        private System.Windows.Forms.Label lblFinger7;
        private System.Windows.Forms.Label lblFinger6;
        private System.Windows.Forms.Label lblFinger5;
        private System.Windows.Forms.Label lblFinger4;
        private System.Windows.Forms.Label llbFinger3;
        private System.Windows.Forms.Label lblFinger2;
        private System.Windows.Forms.Label lblFinger1;
        private System.Windows.Forms.Panel panelbutton;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblFill;
        private System.Windows.Forms.Label lblFillTemp;
        private System.Windows.Forms.OpenFileDialog OFD;
        private System.Windows.Forms.SaveFileDialog SFD;
    }
}
