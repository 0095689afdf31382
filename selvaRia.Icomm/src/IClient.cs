/*
 * Declares the single operation a client exposes: accepting a UserEventArgs sent to it.
 */
using System.Net.Sockets;

namespace selvaRia.Icomm
{
   public interface IClient
   {
        
       void ClientSend(UserEventArgs e);

    }
}
