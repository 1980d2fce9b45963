/*
 * A plain record for one device, identified by serial number, with a status string that defaults
 * to "offline", a checked flag and an optional owner name.
 */
using System.Linq;

namespace Belraren.Cloud
{
    public class Device
    {

        public string status ; //also printer state menu show from host
        public bool isChecked;
        public string serialNumber;

        public string belongToWho;

        public Device(string _serialNumber, string _status = "offline", bool _isCheck = false, string _belongToWho = null)
        {
            serialNumber = _serialNumber;
            status = _status;
            isChecked = _isCheck;
            belongToWho = _belongToWho;
        }

    }
}
