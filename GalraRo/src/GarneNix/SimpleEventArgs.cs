/*
 * Defines a set of event argument classes that each carry two general long values, nParam1 and
 * nParam2, plus fields specific to one kind of event. All data sits in public mutable fields that
 * the constructors fill. The bool-accepting overloads turn each flag into 1 for true or 0 for
 * false before storing it in the long slots, so a handler reads flags and numbers the same way.
 * CancelSimpleEventArgs follows the same overload pattern and adds a bCancel flag, which any code
 * holding the instance can later change.
 */
using System;

namespace GarneNix
{
    /// <summary>
    /// Holds only the two long slots, with four constructor overloads covering each mix of bool and
    /// long arguments.
    /// </summary>
    public class SimpleEventArgs : EventArgs
    {
        public long nParam1 = 0;
        public long nParam2 = 0;

        public SimpleEventArgs(long nParam1, long nParam2)
        {
            this.nParam1 = nParam1;
            this.nParam2 = nParam2;
        }

        /// <summary>
        /// Both flags become numbers: (true, false) yields nParam1 = 1 and nParam2 = 0.
        /// </summary>
        public SimpleEventArgs(bool bParam1, bool bParam2)
        {
            nParam1 = 0;
            nParam2 = 0;
            if (bParam1)
                nParam1 = 1;
            if (bParam2)
                nParam2 = 1;
        }

        /// <summary>
        /// Only the first argument is a flag, stored as 1 or 0; the second long is kept exactly as
        /// passed.
        /// </summary>
        public SimpleEventArgs(bool bParam1, long nParam2)
        {
            nParam1 = 0;
            this.nParam2 = nParam2;
            if (bParam1)
                nParam1 = 1;
        }

	    /// <summary>
	    /// Mirror of the previous overload: the first long is kept as passed and the second flag
	    /// becomes 1 or 0.
	    /// </summary>
	    public SimpleEventArgs(long nParam1, bool bParam2)
	    {
            this.nParam1 = nParam1;
            nParam2 = 0;
		    if (bParam2)
			    nParam2 = 1;
	    }
    }

    /// <summary>
    /// All eight values are stored as given, with no check that the second point, width or height
    /// agree with the first point.
    /// </summary>
    public class PositionEventArgs : EventArgs
    {
        public long nParam1 = 0;
        public long nParam2 = 0;
        public long nX1 = 0;
        public long nY1 = 0;
        public long nX2 = 0;
        public long nY2 = 0;
        public long nWidth = 0;
        public long nHeight = 0;

        public PositionEventArgs(long nParam1, long nParam2, long nX1, long nY1, long nX2, long nY2, long nWidth, long nHeight)
        {
            this.nParam1 = nParam1;
            this.nParam2 = nParam2;
            this.nX1 = nX1;
            this.nY1 = nY1;
            this.nX2 = nX2;
            this.nY2 = nY2;
            this.nWidth = nWidth;
            this.nHeight = nHeight;
        }
    }


    /// <summary>
    /// Year, month, day and milliseconds are stored as separate longs with no range or calendar
    /// check, so invalid combinations pass through unchanged.
    /// </summary>
    public class DayTimeEventArgs : EventArgs
    {
        public long nParam1 = 0;
        public long nParam2 = 0;
        public long nYear = 0;
        public long nMonth = 0;
        public long nDay = 0;
        public long nMilliseconds = 0;

        public DayTimeEventArgs(long nParam1, long nParam2, long nYear, long nMonth, long nDay, long nMilliseconds)
        {
            this.nParam1 = nParam1;
            this.nParam2 = nParam2;
            this.nYear = nYear;
            this.nMonth = nMonth;
            this.nDay = nDay;
            this.nMilliseconds = nMilliseconds;
        }
    }


    public class DateTimeEventArgs : EventArgs
    {
        public long nParam1 = 0;
        public long nParam2 = 0;
        /// <summary>
        /// The DateTime.Today initializer runs on construction but is always overwritten by the
        /// constructor argument.
        /// </summary>
        public DateTime oDateTime = DateTime.Today;

        public DateTimeEventArgs(long nParam1, long nParam2, DateTime oDateTime)
        {
            this.nParam1 = nParam1;
            this.nParam2 = nParam2;
            this.oDateTime = oDateTime;
        }
    }


    public class StringEventArgs : EventArgs
    {
        public long nParam1 = 0;
        public long nParam2 = 0;
        public string oString = "";

        /// <summary>
        /// The argument is stored without a null check, so passing null leaves oString null despite
        /// its initializer.
        /// </summary>
        public StringEventArgs(long nParam1, long nParam2, string oString)
        {
            this.nParam1 = nParam1;
            this.nParam2 = nParam2;
            this.oString = oString;
        }
    }


    public class NotificationEventArgs : EventArgs
    {
        public long nParam1 = 0;
        public long nParam2 = 0;

        public long nUtcTimeID = 0;
        /// <summary>
        /// The -1 and 0 initializers are always replaced by the constructor, so a caller wanting
        /// those values must pass them explicitly.
        /// </summary>
        public int nServerNo = -1;
        public int nCamNo1 = -1;
        public int nCamNo2 = -1;
        public int nDurationInSeconds = 0;
        public int nPrebufferInSeconds = 0;

        public NotificationEventArgs(long nParam1, long nParam2, long nUtcTimeID, int nServerNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
        {
            this.nParam1 = nParam1;
            this.nParam2 = nParam2;
            this.nUtcTimeID = nUtcTimeID;
            this.nServerNo = nServerNo;
            this.nCamNo1 = nCamNo1;
            this.nCamNo2 = nCamNo2;
            this.nDurationInSeconds = nDurationInSeconds;
            this.nPrebufferInSeconds = nPrebufferInSeconds;
        }
    }


    public class ButtonEventArgs : EventArgs
    {
        public long nParam1 = 0;
        public long nParam2 = 0;
        public bool bPushed = false;

        /// <summary>
        /// bPushed is stored as a bool here, not folded into the long slots.
        /// </summary>
        public ButtonEventArgs(long nParam1, long nParam2, bool bPushed)
        {
            this.nParam1 = nParam1;
            this.nParam2 = nParam2;
            this.bPushed = bPushed;
        }
    }


    public class GridEventArgs : EventArgs
    {
        public long nParam1 = 0;
        public long nParam2 = 0;
        public int nLineNo = 0;
        public int nCellNo = 0;
        public int nCellType = 0;

        /// <summary>
        /// Line, cell and cell type are kept as ints exactly as passed, with no range check.
        /// </summary>
        public GridEventArgs(long nParam1, long nParam2, int nLineNo, int nCellNo, int nCellType)
        {
            this.nParam1 = nParam1;
            this.nParam2 = nParam2;
            this.nLineNo = nLineNo;
            this.nCellNo = nCellNo;
            this.nCellType = nCellType;
        }
    }

    
    /// <summary>
    /// The constructors set bCancel only as its starting value; because the field is public, any
    /// code holding the instance can change it afterwards.
    /// </summary>
    public class CancelSimpleEventArgs : EventArgs
    {
        public long nParam1 = 0;
        public long nParam2 = 0;
        public bool bCancel = false;

        public CancelSimpleEventArgs(long nParam1, long nParam2, bool bCancel)
        {
            this.nParam1 = nParam1;
            this.nParam2 = nParam2;
            this.bCancel = bCancel;
        }

        /// <summary>
        /// Flags map to 1 or 0 as in SimpleEventArgs: (false, true, true) yields nParam1 = 0,
        /// nParam2 = 1 and bCancel = true.
        /// </summary>
        public CancelSimpleEventArgs(bool bParam1, bool bParam2, bool bCancel)
        {
            nParam1 = 0;
            nParam2 = 0;
            if (bParam1)
                nParam1 = 1;
            if (bParam2)
                nParam2 = 1;
            this.bCancel = bCancel;
        }

        public CancelSimpleEventArgs(bool bParam1, long nParam2, bool bCancel)
        {
            nParam1 = 0;
            this.nParam2 = nParam2;
            if (bParam1)
                nParam1 = 1;
            this.bCancel = bCancel;
        }

        /// <summary>
        /// The first long is kept as passed, the second flag becomes 1 or 0, and bCancel is copied
        /// unchanged.
        /// </summary>
        public CancelSimpleEventArgs(long nParam1, bool bParam2, bool bCancel)
        {
            this.nParam1 = nParam1;
            nParam2 = 0;
            if (bParam2)
                nParam2 = 1;
            this.bCancel = bCancel;
        }
    }
}
