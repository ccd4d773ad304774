/*
 * Carries a byte array and a separately given size through an event; the array reference is stored
 * as passed, without copying.
 */
using System;

namespace PriraLor
{
    public class ByteTypeEventArgs : EventArgs
    {
        private byte[] pData;
        private int size;
        public ByteTypeEventArgs(byte[] data, int siz)
        {
            pData = data;
            // The size is kept as given and is not checked against Data.Length, so the two may
            // differ.
            size = siz;
        }
      
        public byte[] Data
        {
            get { return pData; }
        }
        public int Size
        {
            get { return size; }
        }
    }
}
