using System;

namespace LorveLio
{
    public static class SystemGC
    {
        /// <summary>Frees the memory of the frames and images dropped since the last call.</summary>
        public static void FreeGC()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
