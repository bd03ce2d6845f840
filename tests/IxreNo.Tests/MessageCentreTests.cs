/*
 * Checks that message files and schedule files come back from disk as they were saved. A message
 * file is filled in sparsely, saved to a temp file, loaded and compared page by page and line by
 * line; its byte form is also checked for size and for how a short buffer is handled. Schedule
 * items are built by the once and weekly creators from WinForms date, time and day controls. The
 * test checks their display text, line ids and the file type, then round-trips the weekly file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    public class MessageCentreTests
    {
        /// <summary>
        /// Walks all PAGES pages and all LINES lines, not just the ones the test set, so default
        /// values left in untouched pages and lines must also survive the save and load.
        /// </summary>
        static void AssertSameMessage(MessageFile expected, MessageFile actual)
        {
            Assert.Equal(expected.name, actual.name);
            Assert.Equal(expected.id, actual.id);
            Assert.Equal(expected.length, actual.length);
            Assert.Equal(expected.number_of_pages, actual.number_of_pages);
            for (int p = 0; p < MessageFile.PAGES; p++)
            {
                Assert.Equal(expected.page[p].blink_speed, actual.page[p].blink_speed);
                Assert.Equal(expected.page[p].period, actual.page[p].period);
                for (int l = 0; l < MessageFile.LINES; l++)
                {
                    Assert.Equal(expected.page[p].line[l].text, actual.page[p].line[l].text);
                    Assert.Equal(expected.page[p].line[l].flags, actual.page[p].line[l].flags);
                }
            }
        }

        [Fact]
        public void MessageFileComesBackFromDisk()
        {
            // Each of the four bytes of id differs, so a value written and read back in a
            // different byte order would not compare equal.
            MessageFile file = new MessageFile { name = "PRICES", id = 0x01020304, length = 12, number_of_pages = 2 };
            file.page[0].blink_speed = 3;
            file.page[0].period = (char)20;
            file.page[0].line[0].text = "REGULAR";
            file.page[0].line[5].text = "OPEN 24 HOURS EVERY DAY OF WEEK";
            file.page[0].line[5].flags = 100;
            // A period of 300 does not fit in one byte, so the round trip only passes if every bit
            // of the value is kept.
            file.page[1].period = (char)300;
            file.page[1].line[2].text = "DIESEL";
            file.page[1].line[3].flags = 500;

            string path = Path.GetTempFileName();
            file.save(path);
            AssertSameMessage(file, MessageFile.load(path));

            byte[] data = file.toBytes();
            Assert.Equal(3692, data.Length);   // the size the sign transfer's progress is scaled to
            // A short read from the sign is no file, so the read is tried again.
            Assert.Null(MessageFile.fromBytes(new byte[data.Length - 1]));
        }

        /// <summary>
        /// Items past number_of_items are not compared; the count itself is compared first, so a
        /// differing count fails before the loop.
        /// </summary>
        static void AssertSameSchedule(ScheduleFile expected, ScheduleFile actual)
        {
            Assert.Equal(expected.name, actual.name);
            Assert.Equal(expected.message_type, actual.message_type);
            Assert.Equal(expected.number_of_items, actual.number_of_items);
            for (int i = 0; i < expected.number_of_items; i++)
            {
                Assert.Equal(expected.scheduleItems[i].file_id, actual.scheduleItems[i].file_id);
                Assert.Equal(expected.scheduleItems[i].file_name, actual.scheduleItems[i].file_name);
                Assert.Equal(expected.scheduleItems[i].line_id, actual.scheduleItems[i].line_id);
                Assert.Equal(expected.scheduleItems[i].text, actual.scheduleItems[i].text);
            }
        }

        [Fact]
        public void SchedulesComeBackFromDisk()
        {
            // For the once item only the day of this picker shows in the text; the hour and minute
            // come from the time picker, and its seconds are dropped (06:45:30 shows as 06:45).
            DateTimePicker date = new DateTimePicker { Value = new DateTime(2024, 5, 17, 9, 0, 0) };
            DateTimePicker time = new DateTimePicker { Value = new DateTime(2024, 1, 1, 6, 45, 30) };
            ComboBox day = new ComboBox();
            day.Items.AddRange(new object[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" });

            ScheduleFile once = new ScheduleFile { name = "SCHEDULE_ONCE" };
            once.addItem(new OnceScheduleItemCreator(date, time).createItem(7, "PRICES"));
            ScheduleFile weekly = new ScheduleFile { name = "SCHEDULE_WEEKLY" };
            ScheduleItemCreator creator = new WeeklyScheduleItemCreator(day, time);
            // The creator reads the combo box when createItem is called, so setting the index just
            // before each call picks that item's day: index 1 is Monday and index 6 is Saturday,
            // counting from Sunday at 0.
            day.SelectedIndex = 1;
            weekly.addItem(creator.createItem(7, "PRICES"));
            day.SelectedIndex = 6;
            weekly.addItem(creator.createItem(9, "CLOSED"));
            day.SelectedIndex = 3;
            time.Value = new DateTime(2024, 1, 1, 22, 5, 0);
            // updateItem rewrites the existing first item from the controls as they stand now,
            // index 3 (Wednesday) and 22:05, with the new name SPECIAL. The second item keeps its
            // Saturday 06:45 text.
            creator.updateItem(8, "SPECIAL", weekly.scheduleItems[0]);

            Assert.Equal("2024-05-17 06:45  PRICES", once.scheduleItems[0].text);
            Assert.Equal(2, weekly.message_type);
            Assert.Equal("Wednesday 22:05  SPECIAL", weekly.scheduleItems[0].text);
            Assert.Equal("Saturday 06:45  CLOSED", weekly.scheduleItems[1].text);
            // The second item added carries line_id 1.
            Assert.Equal(1u, weekly.scheduleItems[1].line_id);

            string path = Path.GetTempFileName();
            weekly.save(path);
            AssertSameSchedule(weekly, ScheduleFile.load(path));
        }
    }
}
