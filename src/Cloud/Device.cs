using System.Linq;

namespace Belraren.Cloud
{
    public class Device
    {

        public string stutas ; //also printer state menu show from host
        public bool isChecked;
        public string serialNumber;

        public string belongToWho;

        /// <summary>
        /// By default a device is "offline", unchecked and has no owner (null belongToWho).
        /// </summary>
        public Device(string _serialNumber, string _stutas = "offline", bool _isCheck = false, string _belongToWho = null)
        {
            serialNumber = _serialNumber;
            stutas = _stutas;
            isChecked = _isCheck;
            belongToWho = _belongToWho;
        }

    }
}
