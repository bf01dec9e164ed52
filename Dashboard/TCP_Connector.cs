using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace Dashboard
{
    /// <summary>
    /// Asynchronous TCP connection to a unit. Incoming data is split into lines and
    /// passed on through the DataReceived event; errors and connection changes are
    /// reported through the ErrorMessage and ConnectionChanged events.
    /// </summary>
    public class TCP_Connector
    {
        /// <summary>
        /// connected indicates whether we are connected to a device or not. It is a private Boolean variable.
        /// </summary>
        private bool connected = false;
        /// <summary>
        /// Name of this connection.
        /// </summary>
        public string ConnectorName = "";
        //Define delegates to handle data reception, messaging, and changes in
        //connection status.
        public delegate void stringMessageDelegate(TCP_Connector tcp_connector, string message);
        public delegate void connectionChangedDelegate(TCP_Connector tcp_connector);
        //Instantiate delegates:
        private stringMessageDelegate dataReceivedHandlers;
        private stringMessageDelegate errorMessageHandlers;
        private connectionChangedDelegate connectionChangedHandlers;
        //Socket I/O objects
        private Socket sock;  //Sockets provide the features to set up the connection.
        private IPAddress destinationAddr;  //IP address
        private int destinationPort;  //Port #
        /// <summary>
        /// Carries the connect, then the greeting send, then every receive, so
        /// SocketEventArg_Completed tells these steps apart only by LastOperation.
        /// </summary>
        private SocketAsyncEventArgs socketEventArg = new SocketAsyncEventArgs(); //Used for connecting and receiving.
        /// <summary>
        /// Text after the last newline waits here until a later receive completes the line, so a
        /// line split across two reads still reaches DataReceived whole.
        /// </summary>
        private string tempStr = ""; //Temporary holding variable for incoming characters not yet ended by a new line.
        //Constructor
        public TCP_Connector(string connector_name)
        {
            this.ConnectorName = connector_name;
        }
        //Connecting
        public bool Connected
        {
            get
            {
                return connected;  //So when someone asks for the Connected status, they get the connected status.
            }
            set
            {
                // ConnectionChanged fires only on a real change, so setting the same value twice
                // raises no event.
                if (connected != value)
                {
                    connected = value;
                    if (connectionChangedHandlers != null)
                    {
                        connectionChangedHandlers(this);  //Notify listeners of the change.
                    }
                }
            }
        }
        //Register destination for transmit/receive:
        //Data received are for strings in specified format.
        public event stringMessageDelegate DataReceived
        {
            add
            {
                stringMessageDelegate current;
                stringMessageDelegate previous;
                current = dataReceivedHandlers;
                do
                {
                    previous = current;
                    stringMessageDelegate updated = (stringMessageDelegate)Delegate.Combine(previous, value);
                    // If another thread changed the list since it was read, the exchange fails and
                    // the loop retries, so no handler added at the same moment is lost.
                    current = System.Threading.Interlocked.CompareExchange(ref dataReceivedHandlers, updated, previous); //Atomically compares two values for equality and, if equal, replaces one of the values.
                } while (current != previous);
            }
            remove
            {
                stringMessageDelegate current;
                stringMessageDelegate previous;
                current = dataReceivedHandlers;
                do
                {
                    previous = current;
                    // Removing a handler that was never added leaves the list as it was, and the
                    // loop then ends on its first pass.
                    stringMessageDelegate updated = (stringMessageDelegate)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref dataReceivedHandlers, updated, previous);
                } while (current != previous);
            }
        }
        //Event messages.
        public event stringMessageDelegate ErrorMessage
        {
            add
            {
                stringMessageDelegate current;
                stringMessageDelegate previous;
                current = errorMessageHandlers;
                do
                {
                    previous = current;
                    stringMessageDelegate updated = (stringMessageDelegate)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref errorMessageHandlers, updated, previous);
                } while (current != previous);
            }
            remove
            {
                stringMessageDelegate current;
                stringMessageDelegate previous;
                current = errorMessageHandlers;
                do
                {
                    previous = current;
                    stringMessageDelegate updated = (stringMessageDelegate)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref errorMessageHandlers, updated, previous);
                } while (current != previous);
            }
        }
        //Status messages.
        public event connectionChangedDelegate ConnectionChanged
        {
            add
            {
                connectionChangedDelegate current;
                connectionChangedDelegate previous;
                current = connectionChangedHandlers;
                do
                {
                    previous = current;
                    connectionChangedDelegate updated = (connectionChangedDelegate)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref connectionChangedHandlers, updated, previous);
                } while (current != previous);
            }
            remove
            {
                connectionChangedDelegate current;
                connectionChangedDelegate previous;
                current = connectionChangedHandlers;
                do
                {
                    previous = current;
                    connectionChangedDelegate updated = (connectionChangedDelegate)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref connectionChangedHandlers, updated, previous);
                } while (current != previous);
            }
        }
        //Connect to the destination device IP and port.
        public void Connect(String IpString, int port)
        {
            destinationPort = port;
            // An address that does not parse creates no socket and is reported as an error message.
            if (IPAddress.TryParse(IpString, out destinationAddr))
            {
                IPEndPoint destination = new IPEndPoint(destinationAddr, destinationPort);
                try
                {
                    // Reset first, so a new connect that succeeds always moves the state from
                    // false to true and raises ConnectionChanged.
                    Connected = false;
                    // A socket of an earlier connect is closed before it is replaced.
                    if (sock != null)
                    {
                        sock.Close();
                    }
                    sock = new Socket(destination.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    sock.LingerState = new System.Net.Sockets.LingerOption(false, 0);  //Do not linger on close.
                    // A fresh args object each time keeps a pending operation on an earlier socket
                    // from sharing state with this one.
                    socketEventArg = new SocketAsyncEventArgs();
                    socketEventArg.Completed += new System.EventHandler<System.Net.Sockets.SocketAsyncEventArgs>(SocketEventArg_Completed);
                    socketEventArg.RemoteEndPoint = new System.Net.IPEndPoint(destinationAddr, destinationPort);
                    socketEventArg.UserToken = sock;
                    // A connect that finishes at once raises no Completed event, so it is processed here.
                    if (!sock.ConnectAsync(socketEventArg))
                    {
                        ProcessConnect(socketEventArg);
                    }
                }
                catch (SocketException error)
                {
                    ExceptionLogger.logger.LogExceiption(error);
                    if (errorMessageHandlers != null)
                    {
                        errorMessageHandlers(this, error.Message);
                    }
                }
                catch (Exception error)
                {
                    ExceptionLogger.logger.LogExceiption(error);
                    if (errorMessageHandlers != null)
                    {
                        errorMessageHandlers(this, error.Message);
                    }
               }  //Catches any connection errors and returns the error message
            }
            else if (errorMessageHandlers != null)
            {
                errorMessageHandlers(this, "Invalid IP address: " + IpString);
            }
        }
        //Method Send.  Sends data to the unit.
        public void Send(String stringData)
        {
            try
            {
                // Data sent before the connect completes, or after a disconnect, is dropped
                // silently.
                if (Connected)
                {
                    byte[] data = Encoding.UTF8.GetBytes(stringData);
                    // Each send has its own args, so a send still running neither makes this one
                    // throw nor shares the buffer that the receive loop is reading into.
                    SocketAsyncEventArgs socketEventArgSend = new SocketAsyncEventArgs();
                    socketEventArgSend.SetBuffer(data, 0, data.Length);
                    sock.SendAsync(socketEventArgSend);
                }
            }
            catch (ObjectDisposedException)
            {
                // Ignored exception - TCP objects have been disposed due to a loss of connectivity
            }
            catch (Exception sendError) //Captures any errors encountered while sending and logs them.
            {
                ExceptionLogger.logger.LogExceiption(sendError);
            } //Catches any send error
        }
        //Method Disconnect.  Disconnects from the unit.
        public void Disconnect()
        {
            if (sock != null)
            {
                // Shutting down the send side before Close lets the unit see an orderly end of the
                // stream; a socket that is connecting or was dropped is closed all the same.
                if (sock.Connected)
                {
                    sock.Shutdown(SocketShutdown.Send);
                }
                sock.Close();
            }
            // Set even when there was no socket, so listeners always end up seeing the
            // disconnected state.
            Connected = false;
        }
        //Socket Event Handled by a series of state machine events.
        private void SocketEventArg_Completed(object sender, SocketAsyncEventArgs e)
        {
            switch (e.LastOperation)
            {
                case SocketAsyncOperation.Connect:
                    ProcessConnect(e);  //Procedure will be called when a connection operation is completed.
                    break;
                case SocketAsyncOperation.Receive:
                    ProcessReceive(e); //Process incoming data
                    break;
                case SocketAsyncOperation.Send:
                    ProcessSend(e);  //Procedure will be called when the connection issues a send.
                    break;
                default:  //If none of the above occur, throws an exception.
                    // This is thrown on the socket's completion thread, where no caller can catch
                    // it.
                    throw new Exception("Invalid operation completed");
            }
        }
        //Connect method starts here:
        private void ProcessConnect(SocketAsyncEventArgs e)
        {
            try
            {
                if (e.SocketError == SocketError.Success)
                {
                    Connected = true;
                    byte[] data;
                    //Greeting sent once connected.
                    data = Encoding.UTF8.GetBytes("Hello World");
                    e.SetBuffer(data, 0, data.Length);
                    Socket s = e.UserToken as Socket;
                    try
                    {
                        bool willRaiseEvent = s.SendAsync(e);
                        // A false return means the send finished at once and no Completed event
                        // will follow, so the next step is called here.
                        if (!willRaiseEvent)
                        {
                            ProcessSend(e);
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                        Connected = false;
                    }
                }
                else
                {
                    // The failed connect's socket is closed.
                    (e.UserToken as Socket).Close();
                    if (errorMessageHandlers != null)
                    {
                        //Network errors.
                        errorMessageHandlers(this, "Network error, try checking IP and Port and closing any other open connections");
                    }
                }  //Returns connection error
            }
            catch (Exception connectError)  //Catches any connection errors and returns the error message
            {
                ExceptionLogger.logger.LogExceiption(connectError);
                if (errorMessageHandlers != null)
                {
                    errorMessageHandlers(this, connectError.Message);
                }
            }
        }
        //Process send method:
        private void ProcessSend(SocketAsyncEventArgs e)
        {
            if (e.SocketError == SocketError.Success)
            {
                Socket s = e.UserToken as Socket;
                // The receive reuses the greeting's buffer, so each read is limited to the byte
                // length of "Hello World".
                bool willRaiseEvent = s.ReceiveAsync(e);
                if (!willRaiseEvent)
                {
                    ProcessReceive(e);
                }
            }
            else
            {
                // A failed greeting send ends the connection and is reported, whichever thread
                // runs this.
                Connected = false;
                if (errorMessageHandlers != null)
                {
                    errorMessageHandlers(this, e.SocketError.ToString());
                }
            }
        }
        //Process receive data
        private void ProcessReceive(SocketAsyncEventArgs e)
        {
            if (e.SocketError == SocketError.Success && e.BytesTransferred == 0)
            {
                // A zero-byte read means the unit closed the connection.
                Connected = false;
            }
            else if (e.SocketError == SocketError.Success)
            {
                tempStr = tempStr +  Encoding.UTF8.GetString(e.Buffer, 0,e.BytesTransferred);
                if(tempStr.Contains('\n'))
                {
                   string[] tempStrLines = tempStr.Split('\n');
                   // The last piece is empty when the data ends in a newline; otherwise it is a
                   // part line kept for the next read.
                   tempStr = tempStrLines[tempStrLines.Length - 1];
                   for (int i = 0; i < tempStrLines.Length - 1; i++)
                   {
                       string unitData = tempStrLines[i];
                       if (dataReceivedHandlers != null)
                       {
                           // Each line keeps any carriage return that came before the newline.
                           dataReceivedHandlers(this, unitData);
                       }
                   }
                }
                if(this.connected)
                {
                    try
                    {
                        Socket s = e.UserToken as Socket;
                        // A receive that finishes at once raises no Completed event, so it is
                        // processed here.
                        if (!s.ReceiveAsync(e))
                        {
                            ProcessReceive(e);
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                        Connected = false;
                    }
                }  //Continue receiving data
            }
            else
            {
                if (e.SocketError == SocketError.OperationAborted)
                {
                    // Aborted operations from a deliberate close are ignored, so closing the
                    // socket raises no error message.
                    return;  //Socket connection was force closed on purpose
                }
                // The receive loop ends here, so the connection is marked lost.
                Connected = false;
                if (errorMessageHandlers != null)
                {
                    errorMessageHandlers(this, e.SocketError.ToString()); //Data receive Errors
                }
            }
        }
    }

}
