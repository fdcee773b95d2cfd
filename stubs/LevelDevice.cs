// Stand-in for the digital level device, which is not rebuilt. It reads a plain text readings file
// given by the user, one reading a line: the raw X channel (offset by 90000000, in millionths of a
// degree), the temperature, the stand flag (1 = single-axis position) and the Bluetooth flag.
// Every read takes the file's last line, so appending a line tilts the device while the program
// runs. It computes nothing else.
using System;
using System.IO;
using System.Linq;

namespace DWL8500PCSYNC
{
    public class LevelReading
    {
        public int ChannelX;
        public int TempC;
        public bool Stand;
        public bool BtMode;
    }

    public class LevelDevice
    {
        readonly string path;

        public LevelDevice(string path)
        {
            this.path = path;
        }

        /// <summary>The newest reading, or null while the file holds none (no device).</summary>
        public LevelReading Read()
        {
            string line = File.Exists(path) ? File.ReadAllLines(path).LastOrDefault(l => l.Trim().Length > 0) : null;
            if (line == null)
                return null;
            string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            return new LevelReading
            {
                ChannelX = int.Parse(fields[0]),
                TempC = int.Parse(fields[1]),
                Stand = fields[2] == "1",
                BtMode = fields[3] == "1"
            };
        }
    }
}
