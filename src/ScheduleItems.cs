using System;

namespace IxreNo
{
    /// <summary>
    /// One schedule entry: show message file file_id once at a date and time, daily at a time,
    /// or weekly on week_day (0 = Sunday) at a time. file_name is only for display; after a read
    /// from the sign it is filled in from the sign's file list by id.
    /// </summary>
    class ScheduleItems
    {
        public uint file_id;
        public string file_name = "";
        public ScheduleMessageType schedule_type;
        public byte week_day;
        public DateTime time;

        // Properties, not fields: the schedule list box binds to them by name.
        public uint line_id { get; set; }

        public string text
        {
            get
            {
                switch (schedule_type)
                {
                    case ScheduleMessageType.ONCE:
                        return time.ToString("yyyy-MM-dd HH:mm") + "  " + file_name;
                    case ScheduleMessageType.WEEKLY:
                        return ((DayOfWeek)week_day).ToString() + " " + time.ToString("HH:mm") + "  " + file_name;
                    default:
                        return "Daily " + time.ToString("HH:mm") + "  " + file_name;
                }
            }
        }
    }
}
