/*
 * Event payload wrapping one UserData and serializable so it travels by value; User stays null
 * until assigned.
 */
using System;

using System.Net.Sockets;  

namespace selvaRia.Icomm
{
    [Serializable()]
    public class UserEventArgs : System.EventArgs
    {
        public UserEventArgs()
        {

        }
        public UserData User { get; set; }
    }
}
