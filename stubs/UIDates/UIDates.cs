// Stand-in for the UI.Dates date picker asset (not here): a date range that only holds its values.
using System;
using UnityEngine;

namespace UI.Dates
{
    /// <summary>
    /// Holds a date range as plain values and nothing more; a null SerializableDate converts to
    /// default(DateTime).
    /// </summary>
    public class SerializableDate
    {
        public DateTime Date;

        public static implicit operator DateTime(SerializableDate date) { return date == null ? default(DateTime) : date.Date; }
        public static implicit operator SerializableDate(DateTime date) { return new SerializableDate { Date = date }; }
    }

    public class DatePickerDateRangeConfig
    {
        public SerializableDate FromDate = new SerializableDate();
        public SerializableDate ToDate = new SerializableDate();
        public bool RestrictFromDate;
        public bool RestrictToDate;
    }

    public class DatePickerConfig
    {
        public DatePickerDateRangeConfig DateRange = new DatePickerDateRangeConfig();
    }

    public class DatePicker_DateRange : MonoBehaviour
    {
        public DatePickerConfig Config = new DatePickerConfig();
        public SerializableDate FromDate { get; set; } = new SerializableDate();
        public SerializableDate ToDate { get; set; } = new SerializableDate();
    }
}
