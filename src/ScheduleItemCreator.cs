/*
 * Turns the schedule editor's pickers into ScheduleItems, with one subclass for each schedule
 * type. createItem makes a blank item and hands it to updateItem, which sets the file id and name
 * and then calls the subclass's setTime to write the schedule type and time. Because of this,
 * editing an existing item goes through the same steps as making a new one.
 */
using System;
using System.Windows.Forms;

namespace IxreNo
{
    /// <summary>
    /// Makes and edits schedule items from the schedule editor's pickers, one creator for each
    /// schedule type. Times are kept to the minute.
    /// </summary>
    abstract class ScheduleItemCreator
    {
        public ScheduleItems createItem(uint fileId, string fileName)
        {
            ScheduleItems item = new ScheduleItems();
            updateItem(fileId, fileName, item);
            return item;
        }

        public void updateItem(uint fileId, string fileName, ScheduleItems item)
        {
            item.file_id = fileId;
            item.file_name = fileName;
            // setTime runs last and also sets schedule_type, so an item updated through a creator
            // of another type changes to that type.
            setTime(item);
        }

        protected abstract void setTime(ScheduleItems item);

        /// <summary>
        /// Puts the picker's hour and minute on 1 January of year 1, so daily and weekly items
        /// carry no real date, and a picker showing 14:35:50 gives 14:35:00.
        /// </summary>
        protected static DateTime timeOfDay(DateTimePicker time)
        {
            return new DateTime(1, 1, 1, time.Value.Hour, time.Value.Minute, 0);
        }
    }

    class OnceScheduleItemCreator : ScheduleItemCreator
    {
        private DateTimePicker date;
        private DateTimePicker time;

        public OnceScheduleItemCreator(DateTimePicker date, DateTimePicker time)
        {
            this.date = date;
            this.time = time;
        }

        protected override void setTime(ScheduleItems item)
        {
            item.schedule_type = ScheduleMessageType.ONCE;
            // Takes the date alone from one picker and the time of day from the other, so date D
            // with a time of 09:15 gives D at 09:15.
            item.time = date.Value.Date.Add(timeOfDay(time).TimeOfDay);
        }
    }

    class DailyScheduleItemCreator : ScheduleItemCreator
    {
        private DateTimePicker time;

        public DailyScheduleItemCreator(DateTimePicker time)
        {
            this.time = time;
        }

        protected override void setTime(ScheduleItems item)
        {
            item.schedule_type = ScheduleMessageType.DAILY;
            item.time = timeOfDay(time);
        }
    }

    /// <summary>
    /// The day combo lists the days Sunday to Saturday, so its index is the week day.
    /// </summary>
    class WeeklyScheduleItemCreator : ScheduleItemCreator
    {
        private ComboBox day;
        private DateTimePicker time;

        public WeeklyScheduleItemCreator(ComboBox day, DateTimePicker time)
        {
            this.day = day;
            this.time = time;
        }

        protected override void setTime(ScheduleItems item)
        {
            item.schedule_type = ScheduleMessageType.WEEKLY;
            item.week_day = (byte)day.SelectedIndex;
            item.time = timeOfDay(time);
        }
    }
}
