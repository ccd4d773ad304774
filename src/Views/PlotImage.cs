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
            this.DisposeBitmap();
            this.plotCenter = new Point(1000, 1000);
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
            Pen pen2 = new Pen(Brushes.Gray);
            Point location = new Point(0, this.plotCenter.Y);
            Point size = new Point(this.plotCenter.X << 1, this.plotCenter.Y);
            Point location2 = new Point(this.plotCenter.Y, 0);
            Point size2 = new Point(this.plotCenter.Y, this.plotCenter.Y << 1);
            graphics.DrawLine(pen2, location, size);
            graphics.DrawLine(pen2, location2, size2);
            Point location3 = new Point(0, 0);
            Point size3 = new Point(0, 0);
            Point location4 = new Point(0, 0);
            Point size4 = new Point(0, 0);
            int width = clientRect.Width;
            int height = clientRect.Height;
            int num = width / 2;
            double num2 = width * 0.0;
            location3.X = (int)(this.plotCenter.X - num + num2);
            location3.Y = this.plotCenter.Y;
            size3.X = (int)(this.plotCenter.X + num - num2);
            size3.Y = this.plotCenter.Y;
            location4.X = this.plotCenter.X;
            int num3 = height / 2;
            double num4 = height * 0.0;
            location4.Y = (int)(this.plotCenter.Y - num3 + num4);
            size4.X = this.plotCenter.X;
            size4.Y = (int)(this.plotCenter.Y + num3 - num4);
            Pen pen3 = new Pen(Brushes.Brown);
            pen3.Width = 1.0f;
            graphics.DrawLine(pen3, location3, size3);
            graphics.DrawLine(pen3, location4, size4);
            pen3.Dispose();
            pen2.Dispose();
            graphics.Dispose();
        }
        public void DrawData(PictureBox clientRect, int coordX, int coordY, SolidBrush brDot)
        {
            int width = clientRect.Width;
            int height = clientRect.Height;
            Rectangle rect = new Rectangle(coordX - width / 2 + this.plotCenter.X - 2, coordY - height / 2 + this.plotCenter.Y - 2, 5, 5);
            Graphics graphics = Graphics.FromImage(this.m_bitMap);
            graphics.FillRectangle(brDot, rect);
            graphics.Dispose();
        }
        public void ShowImage(Graphics clientGraphics, Rectangle clientRect, double marginPercentage)
        {
            Size size2 = new Size((int)(clientRect.Width * marginPercentage), (int)(clientRect.Height * marginPercentage));
            Rectangle rectangle2 = new Rectangle(size2.Width / 2, size2.Height / 2, clientRect.Width - size2.Width, clientRect.Height - size2.Height);
            Rectangle srcRect = new Rectangle(this.plotCenter.X - rectangle2.Width / 2, this.plotCenter.Y - rectangle2.Height / 2, rectangle2.Width, rectangle2.Height);
            clientGraphics.DrawImage(this.m_bitMap, rectangle2, srcRect, GraphicsUnit.Pixel);
        }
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
