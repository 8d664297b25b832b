using System;

namespace BravaTec.EasyMoney.DatabaseUpdater.Base
{
    /// <summary>
    /// This class is a base class for all classes in DLL.
    /// </summary>
    public class BaseClass : IDisposable
    {
        /// <summary>
        /// This routine releases memory when the class is no longer in use.
        /// </summary>
        public void Dispose()
        {
            // Tells the garbage collector not to run a finalizer for this instance; nothing else
            // is released here.
            GC.SuppressFinalize(this);
        }
    }
}
