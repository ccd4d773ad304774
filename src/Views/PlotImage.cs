/*
 * Keeps a 2000 by 2000 off-screen bitmap on which axes and scatter dots are drawn around a centre
 * at (1000,1000), then copies the area around that centre onto a client surface. Initialize must
 * run first, since it creates the bitmap that DrawAxes, DrawData and ShowImage draw on; Clear does
 * nothing until then. Client-box coordinates are shifted so the box centre lands on the bitmap
 * centre, which is also where ShowImage copies from.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PriraLor
{
    class PlotImage: IDisposable
    {
        private Bitmap m_bitMap;
        private Point plotCenter;
        public PlotImage()
        {
            m_bitMap = null;
        }
        private void DisposeBitmap()
        {
            Bitmap bitmap = this.m_bitMap;
            if (bitmap != null)
            {
                bitmap.Dispose();
            }
        }
        public void Initialize()
        {
            // Releasing the previous bitmap first lets Initialize be called again without keeping
            // the old one alive.
            this.DisposeBitmap();
            this.plotCenter = new Point(1000, 1000);
            // Shifting left by one doubles each centre coordinate, which gives a 2000x2000 bitmap.
            Bitmap bitmap = new Bitmap(this.plotCenter.X << 1, this.plotCenter.Y << 1);
            this.m_bitMap = bitmap;
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.Clear(SystemColors.Info);
            graphics.Dispose();
        }
        public void Clear()
        {
            Bitmap bitmap = this.m_bitMap;
            if (bitmap != null)
            {
                Graphics graphics = Graphics.FromImage(bitmap);
                graphics.Clear(SystemColors.Info);
                graphics.Dispose();
            }
        }
        public void DrawAxes(PictureBox clientRect, Pen pen)
        {
            Graphics graphics = Graphics.FromImage(this.m_bitMap);
            Pen penGray = new Pen(Brushes.Gray);
            // The gray lines cross the whole bitmap through its centre, while the brown axes below
            // span only the area the client box shows.
            Point hLineStart = new Point(0, this.plotCenter.Y);
            Point hLineEnd = new Point(this.plotCenter.X << 1, this.plotCenter.Y);
            Point vLineStart = new Point(this.plotCenter.Y, 0);
            Point vLineEnd = new Point(this.plotCenter.Y, this.plotCenter.Y << 1);
            graphics.DrawLine(penGray, hLineStart, hLineEnd);
            graphics.DrawLine(penGray, vLineStart, vLineEnd);
            Point hAxisStart = new Point(0, 0);
            Point hAxisEnd = new Point(0, 0);
            Point vAxisStart = new Point(0, 0);
            Point vAxisEnd = new Point(0, 0);
            int width = clientRect.Width;
            int height = clientRect.Height;
            int halfWidth = width / 2;
            // Both margins evaluate to 0, so each brown axis reaches exactly half the client width
            // or height on either side of the centre.
            double marginX = width * 0.0;
            hAxisStart.X = (int)(this.plotCenter.X - halfWidth + marginX);
            hAxisStart.Y = this.plotCenter.Y;
            hAxisEnd.X = (int)(this.plotCenter.X + halfWidth - marginX);
            hAxisEnd.Y = this.plotCenter.Y;
            vAxisStart.X = this.plotCenter.X;
            int halfHeight = height / 2;
            double marginY = height * 0.0;
            vAxisStart.Y = (int)(this.plotCenter.Y - halfHeight + marginY);
            vAxisEnd.X = this.plotCenter.X;
            vAxisEnd.Y = (int)(this.plotCenter.Y + halfHeight - marginY);
            Pen penBrown = new Pen(Brushes.Brown);
            penBrown.Width = 1.0f;
            graphics.DrawLine(penBrown, hAxisStart, hAxisEnd);
            graphics.DrawLine(penBrown, vAxisStart, vAxisEnd);
            penBrown.Dispose();
            penGray.Dispose();
            graphics.Dispose();
        }
        public void DrawData(PictureBox clientRect, int coordX, int coordY, SolidBrush brDot)
        {
            int width = clientRect.Width;
            int height = clientRect.Height;
            // Subtracting half the client size maps the client centre onto plotCenter, and the -2
            // offset with a 5x5 size centres the dot. In a 400x300 box, point (200,150) fills
            // pixels 998 to 1002 on both axes.
            Rectangle rect = new Rectangle(coordX - width / 2 + this.plotCenter.X - 2, coordY - height / 2 + this.plotCenter.Y - 2, 5, 5);
            Graphics graphics = Graphics.FromImage(this.m_bitMap);
            graphics.FillRectangle(brDot, rect);
            graphics.Dispose();
        }
        public void ShowImage(Graphics clientGraphics, Rectangle clientRect, double marginPercentage)
        {
            // The margin is split evenly on each side, and source and destination sizes match, so
            // the copy is 1:1 with no scaling. For a 400x300 client with 0.1, the margin is 40x30,
            // destRect is (20,15,360,270) and srcRect is (820,865,360,270).
            Size margin = new Size((int)(clientRect.Width * marginPercentage), (int)(clientRect.Height * marginPercentage));
            Rectangle destRect = new Rectangle(margin.Width / 2, margin.Height / 2, clientRect.Width - margin.Width, clientRect.Height - margin.Height);
            Rectangle srcRect = new Rectangle(this.plotCenter.X - destRect.Width / 2, this.plotCenter.Y - destRect.Height / 2, destRect.Width, destRect.Height);
            clientGraphics.DrawImage(this.m_bitMap, destRect, srcRect, GraphicsUnit.Pixel);
        }
        /// <summary>
        /// The bitmap is released only when disposing is true, which is the value the public
        /// Dispose passes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Bitmap bitmap = this.m_bitMap;
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
