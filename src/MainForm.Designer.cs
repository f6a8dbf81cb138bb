namespace PDForsell2
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnFile = new System.Windows.Forms.ColumnHeader();
            this.columnPages = new System.Windows.Forms.ColumnHeader();
            this.columnRotation = new System.Windows.Forms.ColumnHeader();
            this.columnPath = new System.Windows.Forms.ColumnHeader();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonCombine = new System.Windows.Forms.Button();
            this.buttonSeparate = new System.Windows.Forms.Button();
            this.labelPages = new System.Windows.Forms.Label();
            this.textBoxPages = new System.Windows.Forms.TextBox();
            this.labelRotation = new System.Windows.Forms.Label();
            this.comboBoxRotation = new System.Windows.Forms.ComboBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.textBoxAuthor = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.textBoxSubject = new System.Windows.Forms.TextBox();
            this.labelKeywords = new System.Windows.Forms.Label();
            this.textBoxKeywords = new System.Windows.Forms.TextBox();
            this.labelCreator = new System.Windows.Forms.Label();
            this.textBoxCreator = new System.Windows.Forms.TextBox();
            this.labelProducer = new System.Windows.Forms.Label();
            this.textBoxProducer = new System.Windows.Forms.TextBox();
            this.labelCreationDate = new System.Windows.Forms.Label();
            this.textBoxCreationDate = new System.Windows.Forms.TextBox();
            this.checkBoxEncrypt = new System.Windows.Forms.CheckBox();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFile,
            this.columnPages,
            this.columnRotation,
            this.columnPath});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(480, 300);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnFile
            // 
            this.columnFile.Text = "File";
            this.columnFile.Width = 140;
            // 
            // columnPages
            // 
            this.columnPages.Text = "Pages";
            this.columnPages.Width = 60;
            // 
            // columnRotation
            // 
            this.columnRotation.Text = "Rotation";
            this.columnRotation.Width = 60;
            // 
            // columnPath
            // 
            this.columnPath.Text = "Path";
            this.columnPath.Width = 200;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(12, 320);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(90, 23);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "Open";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonCombine
            // 
            this.buttonCombine.Location = new System.Drawing.Point(108, 320);
            this.buttonCombine.Name = "buttonCombine";
            this.buttonCombine.Size = new System.Drawing.Size(90, 23);
            this.buttonCombine.TabIndex = 2;
            this.buttonCombine.Text = "Combine";
            this.buttonCombine.UseVisualStyleBackColor = true;
            this.buttonCombine.Click += new System.EventHandler(this.buttonCombine_Click);
            // 
            // buttonSeparate
            // 
            this.buttonSeparate.Location = new System.Drawing.Point(204, 320);
            this.buttonSeparate.Name = "buttonSeparate";
            this.buttonSeparate.Size = new System.Drawing.Size(90, 23);
            this.buttonSeparate.TabIndex = 3;
            this.buttonSeparate.Text = "Separate";
            this.buttonSeparate.UseVisualStyleBackColor = true;
            this.buttonSeparate.Click += new System.EventHandler(this.buttonSeparate_Click);
            // 
            // labelPages
            // 
            this.labelPages.AutoSize = true;
            this.labelPages.Location = new System.Drawing.Point(12, 357);
            this.labelPages.Name = "labelPages";
            this.labelPages.TabIndex = 4;
            this.labelPages.Text = "Pages";
            // 
            // textBoxPages
            // 
            this.textBoxPages.Location = new System.Drawing.Point(70, 354);
            this.textBoxPages.Name = "textBoxPages";
            this.textBoxPages.Size = new System.Drawing.Size(80, 20);
            this.textBoxPages.TabIndex = 5;
            this.textBoxPages.TextChanged += new System.EventHandler(this.textBoxPages_TextChanged);
            // 
            // labelRotation
            // 
            this.labelRotation.AutoSize = true;
            this.labelRotation.Location = new System.Drawing.Point(170, 357);
            this.labelRotation.Name = "labelRotation";
            this.labelRotation.TabIndex = 6;
            this.labelRotation.Text = "Rotation";
            // 
            // comboBoxRotation
            // 
            this.comboBoxRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRotation.Items.AddRange(new object[] {
            "0",
            "90",
            "180",
            "270"});
            this.comboBoxRotation.Location = new System.Drawing.Point(230, 354);
            this.comboBoxRotation.Name = "comboBoxRotation";
            this.comboBoxRotation.Size = new System.Drawing.Size(80, 21);
            this.comboBoxRotation.TabIndex = 7;
            this.comboBoxRotation.SelectedIndexChanged += new System.EventHandler(this.comboBoxRotation_SelectedIndexChanged);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(510, 15);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 8;
            this.labelTitle.Text = "Title";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(600, 12);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(180, 20);
            this.textBoxTitle.TabIndex = 9;
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.Location = new System.Drawing.Point(510, 41);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.TabIndex = 10;
            this.labelAuthor.Text = "Author";
            // 
            // textBoxAuthor
            // 
            this.textBoxAuthor.Location = new System.Drawing.Point(600, 38);
            this.textBoxAuthor.Name = "textBoxAuthor";
            this.textBoxAuthor.Size = new System.Drawing.Size(180, 20);
            this.textBoxAuthor.TabIndex = 11;
            // 
            // labelSubject
            // 
            this.labelSubject.AutoSize = true;
            this.labelSubject.Location = new System.Drawing.Point(510, 67);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.TabIndex = 12;
            this.labelSubject.Text = "Subject";
            // 
            // textBoxSubject
            // 
            this.textBoxSubject.Location = new System.Drawing.Point(600, 64);
            this.textBoxSubject.Name = "textBoxSubject";
            this.textBoxSubject.Size = new System.Drawing.Size(180, 20);
            this.textBoxSubject.TabIndex = 13;
            // 
            // labelKeywords
            // 
            this.labelKeywords.AutoSize = true;
            this.labelKeywords.Location = new System.Drawing.Point(510, 93);
            this.labelKeywords.Name = "labelKeywords";
            this.labelKeywords.TabIndex = 14;
            this.labelKeywords.Text = "Keywords";
            // 
            // textBoxKeywords
            // 
            this.textBoxKeywords.Location = new System.Drawing.Point(600, 90);
            this.textBoxKeywords.Name = "textBoxKeywords";
            this.textBoxKeywords.Size = new System.Drawing.Size(180, 20);
            this.textBoxKeywords.TabIndex = 15;
            // 
            // labelCreator
            // 
            this.labelCreator.AutoSize = true;
            this.labelCreator.Location = new System.Drawing.Point(510, 119);
            this.labelCreator.Name = "labelCreator";
            this.labelCreator.TabIndex = 16;
            this.labelCreator.Text = "Creator";
            // 
            // textBoxCreator
            // 
            this.textBoxCreator.Location = new System.Drawing.Point(600, 116);
            this.textBoxCreator.Name = "textBoxCreator";
            this.textBoxCreator.Size = new System.Drawing.Size(180, 20);
            this.textBoxCreator.TabIndex = 17;
            // 
            // labelProducer
            // 
            this.labelProducer.AutoSize = true;
            this.labelProducer.Location = new System.Drawing.Point(510, 145);
            this.labelProducer.Name = "labelProducer";
            this.labelProducer.TabIndex = 18;
            this.labelProducer.Text = "Producer";
            // 
            // textBoxProducer
            // 
            this.textBoxProducer.Location = new System.Drawing.Point(600, 142);
            this.textBoxProducer.Name = "textBoxProducer";
            this.textBoxProducer.Size = new System.Drawing.Size(180, 20);
            this.textBoxProducer.TabIndex = 19;
            // 
            // labelCreationDate
            // 
            this.labelCreationDate.AutoSize = true;
            this.labelCreationDate.Location = new System.Drawing.Point(510, 171);
            this.labelCreationDate.Name = "labelCreationDate";
            this.labelCreationDate.TabIndex = 20;
            this.labelCreationDate.Text = "CreationDate";
            // 
            // textBoxCreationDate
            // 
            this.textBoxCreationDate.Location = new System.Drawing.Point(600, 168);
            this.textBoxCreationDate.Name = "textBoxCreationDate";
            this.textBoxCreationDate.Size = new System.Drawing.Size(180, 20);
            this.textBoxCreationDate.TabIndex = 21;
            // 
            // checkBoxEncrypt
            // 
            this.checkBoxEncrypt.AutoSize = true;
            this.checkBoxEncrypt.Location = new System.Drawing.Point(510, 198);
            this.checkBoxEncrypt.Name = "checkBoxEncrypt";
            this.checkBoxEncrypt.TabIndex = 22;
            this.checkBoxEncrypt.Text = "Encrypt";
            this.checkBoxEncrypt.UseVisualStyleBackColor = true;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Location = new System.Drawing.Point(510, 224);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(270, 156);
            this.propertyGrid1.TabIndex = 23;
            this.propertyGrid1.ToolbarVisible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "PDF (*.pdf)|*.pdf";
            this.openFileDialog1.Multiselect = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "PDF (*.pdf)|*.pdf";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 392);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.buttonCombine);
            this.Controls.Add(this.buttonSeparate);
            this.Controls.Add(this.labelPages);
            this.Controls.Add(this.textBoxPages);
            this.Controls.Add(this.labelRotation);
            this.Controls.Add(this.comboBoxRotation);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.labelAuthor);
            this.Controls.Add(this.textBoxAuthor);
            this.Controls.Add(this.labelSubject);
            this.Controls.Add(this.textBoxSubject);
            this.Controls.Add(this.labelKeywords);
            this.Controls.Add(this.textBoxKeywords);
            this.Controls.Add(this.labelCreator);
            this.Controls.Add(this.textBoxCreator);
            this.Controls.Add(this.labelProducer);
            this.Controls.Add(this.textBoxProducer);
            this.Controls.Add(this.labelCreationDate);
            this.Controls.Add(this.textBoxCreationDate);
            this.Controls.Add(this.checkBoxEncrypt);
            this.Controls.Add(this.propertyGrid1);
            this.Name = "MainForm";
            this.Text = "PDForsell2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnFile;
        private System.Windows.Forms.ColumnHeader columnPages;
        private System.Windows.Forms.ColumnHeader columnRotation;
        private System.Windows.Forms.ColumnHeader columnPath;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonCombine;
        private System.Windows.Forms.Button buttonSeparate;
        private System.Windows.Forms.Label labelPages;
        internal System.Windows.Forms.TextBox textBoxPages;
        private System.Windows.Forms.Label labelRotation;
        internal System.Windows.Forms.ComboBox comboBoxRotation;
        private System.Windows.Forms.Label labelTitle;
        internal System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelAuthor;
        internal System.Windows.Forms.TextBox textBoxAuthor;
        private System.Windows.Forms.Label labelSubject;
        internal System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.Label labelKeywords;
        internal System.Windows.Forms.TextBox textBoxKeywords;
        private System.Windows.Forms.Label labelCreator;
        internal System.Windows.Forms.TextBox textBoxCreator;
        private System.Windows.Forms.Label labelProducer;
        internal System.Windows.Forms.TextBox textBoxProducer;
        private System.Windows.Forms.Label labelCreationDate;
        internal System.Windows.Forms.TextBox textBoxCreationDate;
        internal System.Windows.Forms.CheckBox checkBoxEncrypt;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
