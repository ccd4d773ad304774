/*
 * Holds the state for fitting latitude/longitude bounds onto a picture box: X/Y ratios, min/max
 * bounds and X/Y offsets, all as public fields.
 */
using System.Windows.Forms;

namespace PriraLor
{
	public class CVGPSMapInfo
	{
		public CVGPSMapInfo()
		{
			// Ratios start at 1.0, so an unset instance scales one-to-one, while bounds and
			// offsets start at zero.
			m_dXRatio = 1.0;
			m_dYRatio = 1.0;
			m_lLatMax = 0;
			m_lLatMin = 0;
			m_lLonMax = 0;
			m_lLonMin = 0;
			this.m_Rect = new PictureBox();
			m_nXOffset = 0;
			m_nYOffset = 0;
		}
        //-----------------------------------------------------------------
		public double m_dXRatio;
		public double m_dYRatio;
		public int m_lLatMax;
		public int m_lLatMin;
		public int m_lLonMax;
		public int m_lLonMin;
		public PictureBox m_Rect;
		public int m_nXOffset;
		public int m_nYOffset;
	}
}
