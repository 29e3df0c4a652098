/*
 * A single shared object, created on first request under a lock, through which the start and stop
 * of printing are announced. DoStartPrinting and DoStopPrinting raise their event synchronously on
 * the calling thread. PrinterThread calls them from its polling thread, so the handlers run there.
 */
using System;

namespace Evvolia
{
    class PrintEvent
    {
        private static object o = new object();
        private static PrintEvent instance = null;

        public static PrintEvent getInstance()
        {
            lock (o)
            {
                if (instance == null)
                {
                    instance = new PrintEvent();
                }
                return instance;
            }
        }

        private PrintEvent()
        { 
        }

        public event EventHandler StopPrinting;

        public event EventHandler StartPrinting;

        protected virtual void OnStopPrinting(EventArgs e)
        {
            // With no subscriber the event field is null and nothing is raised.
            if (this.StopPrinting != null)
                this.StopPrinting(this, e);
        }

        public void DoStopPrinting()
        {
            this.OnStopPrinting(EventArgs.Empty);
        }

        protected virtual void OnStartPrinting(EventArgs e)
        {
            if (this.StartPrinting != null)
                this.StartPrinting(this, e);
        }

        public void DoStartPrinting()
        {
            this.OnStartPrinting(EventArgs.Empty);
        }
    }
}
