/*
 * Raises its event with a given UserEventArgs; as a MarshalByRefObject it is passed to callers by
 * reference.
 */
using System;

namespace selvaRia.Icomm
{
    public delegate void SendedDataEventHandler(UserEventArgs e);

    public class  EventWrapper : MarshalByRefObject
    {
        public event SendedDataEventHandler OnSendedDataEvent;
        
        public void WarpperOnSendedData(UserEventArgs e)
        { 
            if (OnSendedDataEvent != null)
                OnSendedDataEvent(e); 
        }

        /// <summary>
        /// A null lease keeps the remoted instance alive indefinitely instead of letting it expire.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }
    }
}
