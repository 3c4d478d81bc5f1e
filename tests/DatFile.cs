/*
 * Builds detector data files byte by byte for the tests. Event and Record each lay out one
 * fixed-size entry, Write joins them after a fixed configuration, and the eight-entry header names
 * each section with its unpadded length. Pad keeps every header entry and section on a 128-byte
 * boundary, so with the two events and ten records of JobTests the file is 1024 + 128 + 128 + 512
 * = 1792 bytes long.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace Tests
{
    /// <summary>
    /// Writes a detector data file in the layout FormShow reads: a header of eight 128-byte
    /// entries, then the Config, Event and Data sections, each on a 128-byte boundary. Times are
    /// minutes after 2021-05-12 00:00.
    /// </summary>
    internal static class DatFile
    {
        internal static readonly DateTime Day = new DateTime(2021, 5, 12);

        internal static byte[] Event(ushort num, byte type, int minutes, float curData, float setData)
        {
            // A 36-byte entry: number in bytes 0-1, type in byte 2, date from byte 3, hour and
            // minute at 8 and 9, then the current and set values as floats at 28 and 32.
            byte[] bytes = new byte[36];
            Put(bytes, 0, BitConverter.GetBytes(num));
            bytes[2] = type;
            PutDateTime(bytes, 3, 8, minutes);
            Put(bytes, 28, BitConverter.GetBytes(curData));
            Put(bytes, 32, BitConverter.GetBytes(setData));
            return bytes;
        }

        internal static byte[] Record(uint index, int minutes, float gasData, ushort gasNum = 38, byte unit = 0)
        {
            // A 44-byte entry: index at 0, date from byte 5, hour and minute at 12 and 13, the gas
            // reading as a float at 32, the unit at 36 and the gas number at 38; bytes 4 and 40
            // are written with fixed values.
            byte[] bytes = new byte[44];
            Put(bytes, 0, BitConverter.GetBytes(index));
            bytes[4] = 4;
            PutDateTime(bytes, 5, 12, minutes);
            Put(bytes, 32, BitConverter.GetBytes(gasData));
            bytes[36] = unit;
            Put(bytes, 38, BitConverter.GetBytes(gasNum));
            bytes[40] = 3;
            return bytes;
        }

        /// <summary>
        /// Gas 38 (苯) in ppm, alarms at 50 and 20, device 123456, user 3, site 4.
        /// </summary>
        internal static string Write(string path, byte[][] events, byte[][] records)
        {
            byte[] config = new byte[122];
            config[0] = 3;
            config[1] = 4;
            Put(config, 2, BitConverter.GetBytes((ushort)38));
            Put(config, 8, BitConverter.GetBytes(50f));
            Put(config, 12, BitConverter.GetBytes(20f));
            config[17] = 1;
            Put(config, 20, BitConverter.GetBytes(123456u));
            byte[][] sections = { config, events.SelectMany(e => e).ToArray(), records.SelectMany(r => r).ToArray() };
            string[] names = { "Config", "Event", "Data" };
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                for (int i = 0; i < 8; i++)
                {
                    // Each name carries the section length before padding, for example "DEV_Data
                    // 440" for ten 44-byte records.
                    writer.Write(i < 3 ? Pad(Encoding.ASCII.GetBytes("DEV_" + names[i] + " " + sections[i].Length)) : new byte[128]);
                }
                foreach (byte[] section in sections)
                {
                    writer.Write(Pad(section));
                }
            }
            return path;
        }

        private static void PutDateTime(byte[] bytes, int dateAt, int timeAt, int minutes)
        {
            // For minutes = 625 this writes month 5, day 12, year 21, hour 10 and minute 25; the
            // byte at dateAt stays zero.
            DateTime time = Day.AddMinutes(minutes);
            bytes[dateAt + 1] = (byte)time.Month;
            bytes[dateAt + 2] = (byte)time.Day;
            bytes[dateAt + 3] = (byte)(time.Year - 2000);
            bytes[timeAt] = (byte)time.Hour;
            bytes[timeAt + 1] = (byte)time.Minute;
        }

        private static void Put(byte[] bytes, int at, byte[] value)
        {
            Array.Copy(value, 0, bytes, at, value.Length);
        }

        private static byte[] Pad(byte[] bytes)
        {
            // Rounds the length up to the next multiple of 128: 122 becomes 128, 72 becomes 128,
            // 440 becomes 512, and an empty array stays empty.
            Array.Resize(ref bytes, (bytes.Length + 127) / 128 * 128);
            return bytes;
        }
    }
}
