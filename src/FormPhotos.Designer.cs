namespace DL5c
{
    partial class FormPhotos
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonPlus;
        private System.Windows.Forms.Button buttonMinus;
        private System.Windows.Forms.PictureBox pictureBoxThumbNail1;
        private System.Windows.Forms.PictureBox pictureBoxThumbNail2;
        private System.Windows.Forms.PictureBox pictureBoxThumbNail4;
        private System.Windows.Forms.PictureBox pictureBoxThumbNail3;
        private System.Windows.Forms.PictureBox pictureBoxThumbNail8;
        private System.Windows.Forms.PictureBox pictureBoxThumbNail7;
        private System.Windows.Forms.PictureBox pictureBoxThumbNail6;
        private System.Windows.Forms.PictureBox pictureBoxThumbNail5;
        private System.Windows.Forms.Panel panelPhoto;
        private System.Windows.Forms.PictureBox pictureBoxPhoto;
        private System.Windows.Forms.Label labelZoomLevel;
        private System.Windows.Forms.Label labelPicIndicator;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonPlus = new System.Windows.Forms.Button();
            this.buttonMinus = new System.Windows.Forms.Button();
            this.pictureBoxThumbNail1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxThumbNail2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxThumbNail4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxThumbNail3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxThumbNail8 = new System.Windows.Forms.PictureBox();
            this.pictureBoxThumbNail7 = new System.Windows.Forms.PictureBox();
            this.pictureBoxThumbNail6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxThumbNail5 = new System.Windows.Forms.PictureBox();
            this.panelPhoto = new System.Windows.Forms.Panel();
            this.pictureBoxPhoto = new System.Windows.Forms.PictureBox();
            this.labelZoomLevel = new System.Windows.Forms.Label();
            this.labelPicIndicator = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail5)).BeginInit();
            this.panelPhoto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPrev
            // 
            this.buttonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev.Location = new System.Drawing.Point(100, 508);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(45, 23);
            this.buttonPrev.TabIndex = 0;
            this.buttonPrev.Text = "<<";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNext.Location = new System.Drawing.Point(165, 508);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(45, 23);
            this.buttonNext.TabIndex = 1;
            this.buttonNext.Text = ">>";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPlus
            // 
            this.buttonPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPlus.Location = new System.Drawing.Point(272, 508);
            this.buttonPlus.Name = "buttonPlus";
            this.buttonPlus.Size = new System.Drawing.Size(34, 23);
            this.buttonPlus.TabIndex = 2;
            this.buttonPlus.Text = "+";
            this.buttonPlus.UseVisualStyleBackColor = true;
            this.buttonPlus.Click += new System.EventHandler(this.buttonPlus_Click);
            // 
            // buttonMinus
            // 
            this.buttonMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonMinus.Location = new System.Drawing.Point(338, 508);
            this.buttonMinus.Name = "buttonMinus";
            this.buttonMinus.Size = new System.Drawing.Size(34, 23);
            this.buttonMinus.TabIndex = 3;
            this.buttonMinus.Text = "-";
            this.buttonMinus.UseVisualStyleBackColor = true;
            this.buttonMinus.Click += new System.EventHandler(this.buttonMinus_Click);
            // 
            // pictureBoxThumbNail1
            // 
            this.pictureBoxThumbNail1.Location = new System.Drawing.Point(20, 9);
            this.pictureBoxThumbNail1.Name = "pictureBoxThumbNail1";
            this.pictureBoxThumbNail1.Size = new System.Drawing.Size(64, 48);
            this.pictureBoxThumbNail1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxThumbNail1.TabIndex = 4;
            this.pictureBoxThumbNail1.TabStop = false;
            this.pictureBoxThumbNail1.Visible = false;
            this.pictureBoxThumbNail1.Click += new System.EventHandler(this.pictureBoxThumbNail1_Click);
            // 
            // pictureBoxThumbNail2
            // 
            this.pictureBoxThumbNail2.Location = new System.Drawing.Point(20, 63);
            this.pictureBoxThumbNail2.Name = "pictureBoxThumbNail2";
            this.pictureBoxThumbNail2.Size = new System.Drawing.Size(64, 48);
            this.pictureBoxThumbNail2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxThumbNail2.TabIndex = 5;
            this.pictureBoxThumbNail2.TabStop = false;
            this.pictureBoxThumbNail2.Visible = false;
            this.pictureBoxThumbNail2.Click += new System.EventHandler(this.pictureBoxThumbNail2_Click);
            // 
            // pictureBoxThumbNail4
            // 
            this.pictureBoxThumbNail4.Location = new System.Drawing.Point(19, 171);
            this.pictureBoxThumbNail4.Name = "pictureBoxThumbNail4";
            this.pictureBoxThumbNail4.Size = new System.Drawing.Size(64, 48);
            this.pictureBoxThumbNail4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxThumbNail4.TabIndex = 7;
            this.pictureBoxThumbNail4.TabStop = false;
            this.pictureBoxThumbNail4.Visible = false;
            this.pictureBoxThumbNail4.Click += new System.EventHandler(this.pictureBoxThumbNail4_Click);
            // 
            // pictureBoxThumbNail3
            // 
            this.pictureBoxThumbNail3.Location = new System.Drawing.Point(20, 117);
            this.pictureBoxThumbNail3.Name = "pictureBoxThumbNail3";
            this.pictureBoxThumbNail3.Size = new System.Drawing.Size(64, 48);
            this.pictureBoxThumbNail3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxThumbNail3.TabIndex = 6;
            this.pictureBoxThumbNail3.TabStop = false;
            this.pictureBoxThumbNail3.Visible = false;
            this.pictureBoxThumbNail3.Click += new System.EventHandler(this.pictureBoxThumbNail3_Click);
            // 
            // pictureBoxThumbNail8
            // 
            this.pictureBoxThumbNail8.Location = new System.Drawing.Point(17, 387);
            this.pictureBoxThumbNail8.Name = "pictureBoxThumbNail8";
            this.pictureBoxThumbNail8.Size = new System.Drawing.Size(64, 48);
            this.pictureBoxThumbNail8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxThumbNail8.TabIndex = 11;
            this.pictureBoxThumbNail8.TabStop = false;
            this.pictureBoxThumbNail8.Visible = false;
            this.pictureBoxThumbNail8.Click += new System.EventHandler(this.pictureBoxThumbNail8_Click);
            // 
            // pictureBoxThumbNail7
            // 
            this.pictureBoxThumbNail7.Location = new System.Drawing.Point(18, 333);
            this.pictureBoxThumbNail7.Name = "pictureBoxThumbNail7";
            this.pictureBoxThumbNail7.Size = new System.Drawing.Size(64, 48);
            this.pictureBoxThumbNail7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxThumbNail7.TabIndex = 10;
            this.pictureBoxThumbNail7.TabStop = false;
            this.pictureBoxThumbNail7.Visible = false;
            this.pictureBoxThumbNail7.Click += new System.EventHandler(this.pictureBoxThumbNail7_Click);
            // 
            // pictureBoxThumbNail6
            // 
            this.pictureBoxThumbNail6.Location = new System.Drawing.Point(18, 279);
            this.pictureBoxThumbNail6.Name = "pictureBoxThumbNail6";
            this.pictureBoxThumbNail6.Size = new System.Drawing.Size(64, 48);
            this.pictureBoxThumbNail6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxThumbNail6.TabIndex = 9;
            this.pictureBoxThumbNail6.TabStop = false;
            this.pictureBoxThumbNail6.Visible = false;
            this.pictureBoxThumbNail6.Click += new System.EventHandler(this.pictureBoxThumbNail6_Click);
            // 
            // pictureBoxThumbNail5
            // 
            this.pictureBoxThumbNail5.Location = new System.Drawing.Point(19, 225);
            this.pictureBoxThumbNail5.Name = "pictureBoxThumbNail5";
            this.pictureBoxThumbNail5.Size = new System.Drawing.Size(64, 48);
            this.pictureBoxThumbNail5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxThumbNail5.TabIndex = 8;
            this.pictureBoxThumbNail5.TabStop = false;
            this.pictureBoxThumbNail5.Visible = false;
            this.pictureBoxThumbNail5.Click += new System.EventHandler(this.pictureBoxThumbNail5_Click);
            // 
            // panelPhoto
            // 
            this.panelPhoto.AutoScroll = true;
            this.panelPhoto.Controls.Add(this.pictureBoxPhoto);
            this.panelPhoto.Location = new System.Drawing.Point(99, 9);
            this.panelPhoto.Name = "panelPhoto";
            this.panelPhoto.Size = new System.Drawing.Size(436, 399);
            this.panelPhoto.TabIndex = 12;
            // 
            // pictureBoxPhoto
            // 
            this.pictureBoxPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxPhoto.Location = new System.Drawing.Point(34, 45);
            this.pictureBoxPhoto.Name = "pictureBoxPhoto";
            this.pictureBoxPhoto.Size = new System.Drawing.Size(368, 308);
            this.pictureBoxPhoto.TabIndex = 13;
            this.pictureBoxPhoto.TabStop = false;
            // 
            // labelZoomLevel
            // 
            this.labelZoomLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelZoomLevel.AutoSize = true;
            this.labelZoomLevel.Location = new System.Drawing.Point(309, 514);
            this.labelZoomLevel.Name = "labelZoomLevel";
            this.labelZoomLevel.Size = new System.Drawing.Size(27, 13);
            this.labelZoomLevel.TabIndex = 13;
            this.labelZoomLevel.Text = "1.0x";
            // 
            // labelPicIndicator
            // 
            this.labelPicIndicator.AutoSize = true;
            this.labelPicIndicator.BackColor = System.Drawing.Color.Green;
            this.labelPicIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPicIndicator.ForeColor = System.Drawing.Color.White;
            this.labelPicIndicator.Location = new System.Drawing.Point(7, 12);
            this.labelPicIndicator.Name = "labelPicIndicator";
            this.labelPicIndicator.Size = new System.Drawing.Size(16, 16);
            this.labelPicIndicator.TabIndex = 14;
            this.labelPicIndicator.Text = ">";
            // 
            // FormPhotos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 540);
            this.Controls.Add(this.labelZoomLevel);
            this.Controls.Add(this.panelPhoto);
            this.Controls.Add(this.pictureBoxThumbNail8);
            this.Controls.Add(this.pictureBoxThumbNail7);
            this.Controls.Add(this.pictureBoxThumbNail6);
            this.Controls.Add(this.pictureBoxThumbNail5);
            this.Controls.Add(this.pictureBoxThumbNail4);
            this.Controls.Add(this.pictureBoxThumbNail3);
            this.Controls.Add(this.pictureBoxThumbNail2);
            this.Controls.Add(this.pictureBoxThumbNail1);
            this.Controls.Add(this.buttonMinus);
            this.Controls.Add(this.buttonPlus);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.labelPicIndicator);
            this.Name = "FormPhotos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Photos";
            this.Load += new System.EventHandler(this.FormPhotos_Load);
            this.SizeChanged += new System.EventHandler(this.FormPhotos_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThumbNail5)).EndInit();
            this.panelPhoto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
