/*
 * Declares the GarneNix event delegate signatures, each taking a sender and one typed arguments
 * object; PtzControl's PtzStart, PtzAbsolutePositionning and ZoomSliderChanged events, and the
 * Rosace, Bullseye and slider events it relays, use SimpleEventHandler.
 */
namespace GarneNix
{
    public delegate void SimpleEventHandler(object sender, SimpleEventArgs e);
    public delegate void PositionEventHandler(object sender, PositionEventArgs e);
    public delegate void DayTimeEventHandler(object sender, DayTimeEventArgs e);
    public delegate void DateTimeEventHandler(object sender, DateTimeEventArgs e);
    public delegate void StringEventHandler(object sender, StringEventArgs e);
    public delegate void NotificationEventHandler(object sender, NotificationEventArgs e);
    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);
    public delegate void GridEventHandler(object sender, GridEventArgs e);
}
