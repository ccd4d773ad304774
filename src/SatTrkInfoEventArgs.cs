/*
 * Reports satellite tracking state through an event: a source id, a tracked-satellite count, and
 * the minimum and maximum carrier-to-noise values. The values are fixed once constructed, since
 * only getters are exposed.
 */
using System;

namespace PriraLor
{
    public class SatTrkInfoEventArgs : EventArgs
    {
        private int satSrc;
        private int satTrkCount;
        private int satCnoMin;
        private int satCnoMax;

        // The constructor. Its main purpose is to construct
        // instances of the SatTrkInfoEventArgs class.
        public SatTrkInfoEventArgs(int _src, int _count, int _min, int _max) : base()
        {
            // Stored exactly as passed; nothing checks that the minimum is at most the maximum or
            // that the count is non-negative.
            satSrc = _src;
            satTrkCount = _count;
            satCnoMin = _min;
            satCnoMax = _max;
        }

        public int SatSrc
        {
            get { return satSrc; }
        }
        public int SatTrkCount
        {
            get { return satTrkCount; }
        }
        /// <summary>
        /// Read-only; returns the minimum carrier-to-noise value exactly as it was passed to the
        /// constructor.
        /// </summary>
        public int SatCnoMin
        {
            get { return satCnoMin; }
        }
        public int SatCnoMax
        {
            get { return satCnoMax; }
        }

    }
}
