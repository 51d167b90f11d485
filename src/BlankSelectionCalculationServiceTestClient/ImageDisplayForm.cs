/*
 * Paints one image file inside a window sized to it and records whether the re-calculate button
 * closed the window, which the caller reads through reCalculate after the modal dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace BlankSelectionCalculationServiceTestClient
{
    public partial class ImageDisplayForm : Form
    {
        private string imagePath = "";
        private int margin = 100;
        private bool reCalc = false;

        public ImageDisplayForm(string imagePath)
        {
            this.imagePath = imagePath;
            InitializeComponent();
        }

        private void ImageDisplayForm_Paint(object sender, PaintEventArgs e)
        {
            this.Text = imagePath;
            Graphics g = e.Graphics;
            // Each paint reloads the file and resizes the form to the image plus margin, e.g. a
            // 400x300 image gives a 500x400 form with the image drawn at (50, 50).
            Bitmap drawObject = new Bitmap(imagePath);
            this.Width = drawObject.Width + margin;
            this.Height = drawObject.Height + margin;
            g.DrawImage(drawObject, margin / 2, margin / 2, drawObject.Width, drawObject.Height);
            drawObject.Dispose();
        }

        private void reCalcBtn_Click(object sender, EventArgs e)
        {
            reCalc = true;
            Close();
            base.Dispose();
        }

        public bool reCalculate()
        {
            return reCalc;
        }
    }
}
