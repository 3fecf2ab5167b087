/*
 * Carries one dialog number as event data; it is set once in the constructor and only read
 * afterwards.
 */
using System;

namespace ClientInterface
{
    public class ButtonConfigEventArgs : EventArgs
    {
        private readonly long nDialogNo;

        public ButtonConfigEventArgs(long nDialogNo)
        {
            this.nDialogNo = nDialogNo;
        }

        public long DialogNo
        {
            get { return nDialogNo; }
        }
    }
}
