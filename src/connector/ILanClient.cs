using System;
using MatterHackers.MatterControl.PrinterCommunication;

namespace Belraren.connector
{
    /// <summary>
    /// Without an access modifier the interface is internal, so implementers outside this assembly
    /// cannot see it.
    /// </summary>
    interface ILanClient
    {
        //Get the status of connection
        WNetStatus GetConnectionStatus();
        //Connect to connection, using ip, or url
        void Connect(String ip);
        //Disconnect connection
        void Disconnect();
        //Cancel printing
        void CancelPrint();
        //This function helps to upload local gcode file to printer.
        void UploadFile();
        //Base on the function , we add "Home" function
        void Home();
        //Control the motion of 3D priner, axis and distance are required.
        void Jog(PrinterConnection.Axis axis, float dis);

    }
}
