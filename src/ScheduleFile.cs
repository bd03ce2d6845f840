using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace IxreNo
{
    /// <summary>
    /// A message schedule (.mcs), one for each schedule type. The file on disk and the bytes sent
    /// to and read from the sign are the same layout, numbers little-endian: name (32 ASCII
    /// bytes), message_type (4), number of items (4), then for each item file_id (4), line_id (4),
    /// year (2), month, day, hour, minute, week_day (1 each) and the file name (32 ASCII bytes).
    /// </summary>
    class ScheduleFile
    {
        private const int NAME_SIZE = 32;
        private const int HEADER_SIZE = NAME_SIZE + 4 + 4;
        private const int ITEM_SIZE = 4 + 4 + 2 + 5 + NAME_SIZE;

        public string name = "";
        public int message_type;
        public BindingList<ScheduleItems> scheduleItems = new BindingList<ScheduleItems>();

        public int number_of_items
        {
            get { return scheduleItems.Count; }
        }

        /// <summary>
        /// The item takes the file's schedule type and the next line id.
        /// </summary>
        public void addItem(ScheduleItems item)
        {
            item.line_id = (uint)scheduleItems.Count;
            message_type = (int)item.schedule_type;
            scheduleItems.Add(item);
        }

        public byte[] toBytes()
        {
            byte[] data = new byte[HEADER_SIZE + ITEM_SIZE * scheduleItems.Count];
            int offset = 0;
            MessageFile.putString(data, ref offset, name, NAME_SIZE, NAME_SIZE);
            MessageFile.putUint(data, ref offset, (uint)message_type);
            MessageFile.putUint(data, ref offset, (uint)scheduleItems.Count);
            foreach (ScheduleItems item in scheduleItems)
            {
                MessageFile.putUint(data, ref offset, item.file_id);
                MessageFile.putUint(data, ref offset, item.line_id);
                data[offset++] = (byte)item.time.Year;
                data[offset++] = (byte)(item.time.Year >> 8);
                data[offset++] = (byte)item.time.Month;
                data[offset++] = (byte)item.time.Day;
                data[offset++] = (byte)item.time.Hour;
                data[offset++] = (byte)item.time.Minute;
                data[offset++] = item.week_day;
                MessageFile.putString(data, ref offset, item.file_name, NAME_SIZE, NAME_SIZE);
            }
            return data;
        }

        /// <summary>
        /// Returns null when the bytes are shorter than the header or than the items it counts.
        /// </summary>
        public static ScheduleFile fromBytes(byte[] data)
        {
            if (data == null || data.Length < HEADER_SIZE)
            {
                return null;
            }
            ScheduleFile file = new ScheduleFile();
            int offset = 0;
            file.name = MessageFile.getString(data, ref offset, NAME_SIZE);
            file.message_type = (int)MessageFile.getUint(data, ref offset);
            uint count = MessageFile.getUint(data, ref offset);
            if (data.Length < HEADER_SIZE + (long)ITEM_SIZE * count)
            {
                return null;
            }
            for (uint i = 0; i < count; i++)
            {
                ScheduleItems item = new ScheduleItems();
                item.schedule_type = (ScheduleMessageType)file.message_type;
                item.file_id = MessageFile.getUint(data, ref offset);
                item.line_id = MessageFile.getUint(data, ref offset);
                int year = data[offset] | (data[offset + 1] << 8);
                item.time = new DateTime(year, data[offset + 2], data[offset + 3], data[offset + 4], data[offset + 5], 0);
                offset += 6;
                item.week_day = data[offset++];
                item.file_name = MessageFile.getString(data, ref offset, NAME_SIZE);
                file.scheduleItems.Add(item);
            }
            return file;
        }

        public void save(string path)
        {
            File.WriteAllBytes(path, toBytes());
        }

        public static ScheduleFile load(string path)
        {
            return fromBytes(File.ReadAllBytes(path));
        }
    }
}
