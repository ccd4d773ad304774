namespace PriraLor
{
    using System.Threading;

    public class DelayWork
    {
        // blocks the calling thread for the given milliseconds
        public void DelayInMs(uint ms)
        {
            Thread.Sleep((int)ms);
        }
    }
}
