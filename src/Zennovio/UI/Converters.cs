/*
 * Turns DiffKind and SyncInterval values into localized labels for one-way WPF bindings. A value
 * of any other type passes through unchanged, and ConvertBack returns Binding.DoNothing, so the
 * bound source is never written.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using App.Scheduling;
using Zennovio.Core;

namespace Zennovio.UI
{
    public sealed class KindLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DiffKind)) return value;
            switch ((DiffKind)value)
            {
                case DiffKind.CopyAToB: return Localizer.Get("Kind_CopyAToB");
                case DiffKind.CopyBToA: return Localizer.Get("Kind_CopyBToA");
                case DiffKind.Conflict: return Localizer.Get("Kind_Conflict");
                case DiffKind.DeleteIgnored: return Localizer.Get("Kind_DeleteIgnored");
                case DiffKind.Equal: return Localizer.Get("Kind_Equal");
                // Any DiffKind not listed above, including values added later, shows the skipped
                // label.
                default: return Localizer.Get("Kind_Skipped");
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) { return Binding.DoNothing; }
    }

    public sealed class ScheduleLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is SyncInterval)) return value;
            switch ((SyncInterval)value)
            {
                case SyncInterval.HalfHour: return Localizer.Get("Sched_Min30");
                case SyncInterval.Hourly: return Localizer.Get("Sched_Hour1");
                case SyncInterval.FourHours: return Localizer.Get("Sched_Hour4");
                case SyncInterval.Daily: return Localizer.Get("Sched_Daily");
                // Never, and any interval not listed, shows the manual label.
                default: return Localizer.Get("Sched_Manual");
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) { return Binding.DoNothing; }
    }
}
