using System.IO.Ports;

namespace _18400
{
    /// <summary>
    /// Holds the program's one serial port to the controller, shared by every window.
    /// </summary>
    public static class DeviceHandler
    {
        public static SerialPort ComPort = new SerialPort();
    }
}
