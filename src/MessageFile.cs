using System;
using System.IO;
using System.Text;

namespace IxreNo
{
    /// <summary>
    /// A message-centre file (.mcm). The file on disk and the bytes sent to and read from the sign
    /// are the same fixed 3692-byte layout, all numbers little-endian:
    /// name (32 ASCII bytes, zero-padded), id (4), length (4), number_of_pages (4), then PAGES
    /// pages of blink_speed (4), period (2) and LINES lines of text (33 ASCII bytes, at most 32
    /// used, zero-terminated) and flags (4). The name and id come first, as in the sign's file
    /// list reply, which carries them at offsets 14 and 46.
    /// </summary>
    class MessageFile
    {
        public const int PAGES = 16;
        public const int LINES = 6;
        private const int NAME_SIZE = 32;
        private const int TEXT_SIZE = 33;
        private const int HEADER_SIZE = NAME_SIZE + 4 + 4 + 4;
        private const int LINE_SIZE = TEXT_SIZE + 4;
        private const int PAGE_SIZE = 4 + 2 + LINES * LINE_SIZE;
        public const int FILE_SIZE = HEADER_SIZE + PAGES * PAGE_SIZE;

        public class MessageLine
        {
            public string text = "";
            public uint flags;
        }

        public class MessagePage
        {
            public uint blink_speed;
            public char period;
            public MessageLine[] line;

            public MessagePage()
            {
                line = new MessageLine[LINES];
                for (int i = 0; i < LINES; i++)
                {
                    line[i] = new MessageLine();
                }
            }
        }

        // Properties, not fields: the file combo and list boxes bind to them by name.
        public string name { get; set; }
        public uint id { get; set; }
        public uint length;
        public uint number_of_pages;
        public MessagePage[] page;

        public MessageFile()
        {
            name = "";
            page = new MessagePage[PAGES];
            for (int i = 0; i < PAGES; i++)
            {
                page[i] = new MessagePage();
            }
        }

        public byte[] toBytes()
        {
            byte[] data = new byte[FILE_SIZE];
            int offset = 0;
            putString(data, ref offset, name, NAME_SIZE, NAME_SIZE);
            putUint(data, ref offset, id);
            putUint(data, ref offset, length);
            putUint(data, ref offset, number_of_pages);
            foreach (MessagePage p in page)
            {
                putUint(data, ref offset, p.blink_speed);
                Array.Copy(BitConverter.GetBytes(p.period), 0, data, offset, 2);
                offset += 2;
                foreach (MessageLine l in p.line)
                {
                    putString(data, ref offset, l.text, TEXT_SIZE, TEXT_SIZE - 1);
                    putUint(data, ref offset, l.flags);
                }
            }
            return data;
        }

        /// <summary>
        /// Returns null when there are fewer bytes than a whole file, so a short read from the sign
        /// is tried again.
        /// </summary>
        public static MessageFile fromBytes(byte[] data)
        {
            if (data == null || data.Length < FILE_SIZE)
            {
                return null;
            }
            MessageFile file = new MessageFile();
            int offset = 0;
            file.name = getString(data, ref offset, NAME_SIZE);
            file.id = getUint(data, ref offset);
            file.length = getUint(data, ref offset);
            file.number_of_pages = getUint(data, ref offset);
            foreach (MessagePage p in file.page)
            {
                p.blink_speed = getUint(data, ref offset);
                p.period = BitConverter.ToChar(data, offset);
                offset += 2;
                foreach (MessageLine l in p.line)
                {
                    l.text = getString(data, ref offset, TEXT_SIZE);
                    l.flags = getUint(data, ref offset);
                }
            }
            return file;
        }

        public void save(string fileName)
        {
            File.WriteAllBytes(fileName, toBytes());
        }

        public static MessageFile load(string fileName)
        {
            return fromBytes(File.ReadAllBytes(fileName));
        }

        internal static void putString(byte[] data, ref int offset, string value, int size, int max)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(value ?? "");
            Array.Copy(bytes, 0, data, offset, bytes.Length > max ? max : bytes.Length);
            offset += size;
        }

        internal static string getString(byte[] data, ref int offset, int size)
        {
            string value = Encoding.ASCII.GetString(data, offset, size);
            offset += size;
            int end = value.IndexOf('\0');
            return end < 0 ? value : value.Substring(0, end);
        }

        internal static void putUint(byte[] data, ref int offset, uint value)
        {
            Array.Copy(NetworkPackets.UintToLittleEndian(value), 0, data, offset, 4);
            offset += 4;
        }

        internal static uint getUint(byte[] data, ref int offset)
        {
            uint value = NetworkPackets.LittleEndianToUint(data, offset);
            offset += 4;
            return value;
        }
    }
}
