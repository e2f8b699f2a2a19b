using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DL5c
{
    public partial class FormPhotos : Form
    {
        private int CurrentPhotoNum = 0;     // the first photo, also for a resize before Load (Mono scales the form in InitializeComponent)
        private int ThumbNailLongSide = 64;
        private int ThumbNailShortSide = 48;
        private int GapBetweenThumbNails = 6;
        private int[] ThumbNailBottoms = new int[FormDL5c.JointReport.MaxPicsNumber];
        private int[] ThumbNailTops = new int[FormDL5c.JointReport.MaxPicsNumber];
        private int FrameGap = 10;
        /// <summary>
        /// Percent, where 100 means fitted to the panel.
        /// </summary>
        private int PhotoZoomLevel = 100;

        public FormPhotos()
        {
            InitializeComponent();
        }

        // Event handler for the form load
        private void FormPhotos_Load(object sender, EventArgs e)
        {
            if (FormDL5c.JointReport.NumPicsInReport == 1)
                buttonNext.Visible = false;
            if (FormDL5c.JointReport.NumPicsInReport == 0)
            {
                // The return stops the loop and ShowCurrentPhoto from reading photos when there
                // are none.
                this.Close();
                return;
            }

            // Only the first NumPicsInReport thumbnails become visible; the rest stay hidden as
            // set in the designer.
            for (int i = 0; i < FormDL5c.JointReport.NumPicsInReport; i++)
                ShowThumbNail(i);

            // Start at the first photo.
            CurrentPhotoNum = 0;
            ShowCurrentPhoto();
        }

        // Show the thumbnail image for each photo in the report
        private void ShowThumbNail(int PicNum)
        {
            PictureBox pBox = null;
            switch (PicNum)
            {
                case 0: pBox = pictureBoxThumbNail1; break;
                case 1: pBox = pictureBoxThumbNail2; break;
                case 2: pBox = pictureBoxThumbNail3; break;
                case 3: pBox = pictureBoxThumbNail4; break;
                case 4: pBox = pictureBoxThumbNail5; break;
                case 5: pBox = pictureBoxThumbNail6; break;
                case 6: pBox = pictureBoxThumbNail7; break;
                case 7: pBox = pictureBoxThumbNail8; break;
            }
            pBox.Image = FormDL5c.JointReport.PicImages[PicNum];

            if (pBox.Image.Width > pBox.Image.Height) // landscape
            {
                // Integer math truncates. For example, 4000x3000 gives 64x48 and 3000x4000 gives
                // 48x64.
                pBox.Size = new Size(ThumbNailLongSide, ThumbNailLongSide * pBox.Image.Height / pBox.Image.Width); // 64, 48
            }
            else // portrait or square
            {
                pBox.Size = new Size(ThumbNailShortSide, ThumbNailShortSide * pBox.Image.Height / pBox.Image.Width); // 48, 64
            }

            if (PicNum > 0)
            {
                // Each thumbnail sits 6 pixels below the previous one's bottom, so thumbnails must
                // be placed in ascending order. A 48-high first thumb at 9 ends at 57, so the
                // second starts at 63.
                pBox.Location = new Point(pBox.Location.X, ThumbNailBottoms[PicNum - 1] + GapBetweenThumbNails);
            }
            else
            {
                pBox.Location = new Point(pBox.Location.X, 9);
            }

            // Top and bottom are stored for centring the indicator later.
            ThumbNailTops[PicNum] = pBox.Top;
            ThumbNailBottoms[PicNum] = pBox.Bottom;
            pBox.Visible = true;
        }

        // Position the photo image inside the panel and display it based upon its aspect
        private void PositionPictureBoxAndShowImage()
        {
            int NewPanelWidth, NewPanelHeight;
            // Get the maximum frame width and height available
            int MaxPanelHeight = buttonMinus.Top - panelPhoto.Top - FrameGap;
            int MaxPanelWidth = this.ClientRectangle.Width - panelPhoto.Left - FrameGap;

            // Display the image based upon its aspect
            pictureBoxPhoto.Image = FormDL5c.JointReport.PicImages[CurrentPhotoNum];
            double ImageHeightDivWidthRatio = (double)pictureBoxPhoto.Image.Height / pictureBoxPhoto.Image.Width;
            int AspectWidth, AspectHeight;
            double ImageWidthDivHeightRatio = (double)pictureBoxPhoto.Image.Width / pictureBoxPhoto.Image.Height;
            // Exact double comparison, so only sizes giving exactly 0.8 (e.g. 1000x800 or 800x1000)
            // take the 4:5 pair; every other image uses 3:4.
            if (ImageHeightDivWidthRatio == 0.8 || ImageWidthDivHeightRatio == 0.8) // 4:5
            {
                AspectWidth = 4;
                AspectHeight = 5;
            }
            else // 3:4
            {
                AspectWidth = 3;
                AspectHeight = 4;
            }

            if (pictureBoxPhoto.Image == null || pictureBoxPhoto.Image.Width > pictureBoxPhoto.Image.Height)
            {
                NewPanelWidth = MaxPanelWidth;
                // Landscape fills the available width first. With the default 573x540 form,
                // MaxPanelWidth = 573-99-10 = 464, giving a height of 464*3/4 = 348.
                NewPanelHeight = NewPanelWidth * AspectWidth / AspectHeight;
                if (NewPanelHeight > MaxPanelHeight)
                {
                    // When the height would overflow, height becomes the limit and width is
                    // derived back from it.
                    NewPanelHeight = MaxPanelHeight;
                    NewPanelWidth = NewPanelHeight * AspectHeight / AspectWidth;
                }
            }
            else // portrait or square
            {
                // Portrait or square always takes the full height. With MaxPanelHeight = 508-9-10
                // = 489, the width is 489*3/4 = 366.
                NewPanelHeight = MaxPanelHeight;
                NewPanelWidth = NewPanelHeight * AspectWidth / AspectHeight;
            }

            panelPhoto.Size = new Size(NewPanelWidth, NewPanelHeight);
            pictureBoxPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxPhoto.Location = new Point(0, 0);
        }

        // Event handler for form size change
        private void FormPhotos_SizeChanged(object sender, EventArgs e)
        {
            // Any resize refits the photo and returns the zoom to 1.0x.
            ShowCurrentPhoto();
        }

        // Position the picture box and show the current photo image
        private void ShowCurrentPhoto()
        {
            PositionPictureBoxAndShowImage();

            // Zoom is reset before drawing, so switching photos always starts fitted.
            ResetZoomLevel();
            ResetPhotoPanelScroll();
            ShowPhotoByZoomLevel();

            // Each button is shown again only when a neighbouring photo exists in that direction.
            buttonPrev.Visible = false;
            buttonNext.Visible = false;
            if (CurrentPhotoNum < FormDL5c.JointReport.NumPicsInReport - 1)
                buttonNext.Visible = true;
            if (CurrentPhotoNum > 0)
                buttonPrev.Visible = true;

            // Centres the indicator on the thumbnail. Top 9, bottom 57 and label height 16 give
            // 9+24-8 = 25.
            labelPicIndicator.Location = new Point(labelPicIndicator.Location.X, ThumbNailTops[CurrentPhotoNum] + ((ThumbNailBottoms[CurrentPhotoNum] - ThumbNailTops[CurrentPhotoNum]) / 2) - (labelPicIndicator.Height / 2)); // Y position based upon thumbnail
        }

        // Reset the zoom level
        private void ResetZoomLevel()
        {
            buttonMinus.Visible = false;
            buttonPlus.Visible = true;
            PhotoZoomLevel = 100;
            UpdateZoomLevelText();
        }

        // Zoom the photo image in based upon a percentage on each button click
        private void buttonPlus_Click(object sender, EventArgs e)
        {
            if (pictureBoxPhoto.Image == null)
            {
                return;
            }
            
            PhotoZoomLevel = PhotoZoomLevel + 20;
            ShowPhotoByZoomLevel();
        }

        // Zoom the image of the photo out based upon a percentage on each button click
        private void buttonMinus_Click(object sender, EventArgs e)
        {
            if (pictureBoxPhoto.Image == null)
            {
                return;
            }
            PhotoZoomLevel = PhotoZoomLevel - 20;
            ShowPhotoByZoomLevel();
        }

        // Reset the photo panel's scrollable properties
        private void ResetPhotoPanelScroll()
        {
            panelPhoto.AutoScrollPosition = new Point(0, 0);
            panelPhoto.AutoScrollMargin = new Size(0, 0);
            panelPhoto.AutoScrollMinSize = new Size(0, 0);
            pictureBoxPhoto.Location = new Point(0, 0);
        }

        // Position the photo image based upon the zoom level
        private void ShowPhotoByZoomLevel()
        {
            // The scroll reset comes first so the picture box is resized from the panel origin.
            ResetPhotoPanelScroll();
            buttonMinus.Visible = true;
            buttonPlus.Visible = true;

            if (PhotoZoomLevel <= 100) // fit the photo to the panel
            {
                // Zoom is at its minimum here, so Minus is hidden.
                buttonMinus.Visible = false;
                PositionPictureBoxAndShowImage();
                pictureBoxPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                pictureBoxPhoto.Size = panelPhoto.Size;
                panelPhoto.AutoScrollMargin = new Size(0, 0);     // the fitted photo needs no scrolling
            }
            else // scale the photo from its fitted size and make the panel scrollable
            {
                // Above 100% the size comes from the fitted panel size. At 120%, a 400x300 panel
                // gives 480x360.
                pictureBoxPhoto.Size = new Size(panelPhoto.Width * PhotoZoomLevel / 100,
                    panelPhoto.Height * PhotoZoomLevel / 100);
                pictureBoxPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
                panelPhoto.AutoScrollMargin = new Size(0, 0);     // scrolling reaches the photo's edges, no further
                panelPhoto.AutoScrollMinSize = pictureBoxPhoto.Size;
                // Scrolling starts at 35% of the enlarged size, e.g. 168,126 for 480x360.
                panelPhoto.AutoScrollPosition = new Point(pictureBoxPhoto.Width * 35 / 100, pictureBoxPhoto.Height * 35 / 100);
            }

            // Steps of 20 from 100 reach 200 after five clicks, so hiding Plus here caps zoom at
            // 2.0x.
            if (PhotoZoomLevel >= 200)
            {
                buttonPlus.Visible = false;
            }

            UpdateZoomLevelText();
        }

        // Update the text indicating the zoom level
        private void UpdateZoomLevelText()
        {
            // "F1" follows the current culture, so 140 shows as 1.4x or 1,4x.
            labelZoomLevel.Text = ((double)PhotoZoomLevel / 100).ToString("F1") + "x";
        }

        // Event handler for the button 'Prev'
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            // Keeps the index at 0 or above.
            if (CurrentPhotoNum > 0)
                CurrentPhotoNum--;
            ShowCurrentPhoto();
        }

        // Event handler for the button 'Next'
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Keeps the index below NumPicsInReport.
            if (CurrentPhotoNum < FormDL5c.JointReport.NumPicsInReport - 1)
                CurrentPhotoNum++;
            ShowCurrentPhoto();
        }

        // Event handler for the thumbnail click
        private void pictureBoxThumbNail1_Click(object sender, EventArgs e)
        {
            CurrentPhotoNum = 0;
            ShowCurrentPhoto();
        }

        private void pictureBoxThumbNail2_Click(object sender, EventArgs e)
        {
            CurrentPhotoNum = 1;
            ShowCurrentPhoto();
        }

        private void pictureBoxThumbNail3_Click(object sender, EventArgs e)
        {
            CurrentPhotoNum = 2;
            ShowCurrentPhoto();
        }

        private void pictureBoxThumbNail4_Click(object sender, EventArgs e)
        {
            CurrentPhotoNum = 3;
            ShowCurrentPhoto();
        }

        private void pictureBoxThumbNail5_Click(object sender, EventArgs e)
        {
            CurrentPhotoNum = 4;
            ShowCurrentPhoto();
        }

        private void pictureBoxThumbNail6_Click(object sender, EventArgs e)
        {
            CurrentPhotoNum = 5;
            ShowCurrentPhoto();
        }

        private void pictureBoxThumbNail7_Click(object sender, EventArgs e)
        {
            CurrentPhotoNum = 6;
            ShowCurrentPhoto();
        }

        private void pictureBoxThumbNail8_Click(object sender, EventArgs e)
        {
            CurrentPhotoNum = 7;
            ShowCurrentPhoto();
        }
    }
}
