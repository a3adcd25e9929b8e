using System;
using System.Windows;
using System.Windows.Controls;

namespace RalroNia.Theme.Components
{
    public class OnSizeChangedEventArgs : EventArgs
    {
        public bool IsOpened { get; set; }
        /// <summary>The width the list takes when it is opened.</summary>
        public double MaxSize { get; set; }
    }

    /// <summary>
    /// The list of calls beside the call window: a toggle opens it to MaxSize and closes it to its toggle alone,
    /// raising OnSizeChanged each time.
    /// </summary>
    public class LyncListCallBox : ListBox
    {
        public static readonly DependencyProperty IsOpenedProperty = DependencyProperty.Register("IsOpened", typeof(bool),
            typeof(LyncListCallBox), new PropertyMetadata(false, (d, e) => ((LyncListCallBox)d).onIsOpenedChanged()));

        public static readonly DependencyProperty MaxSizeProperty = DependencyProperty.Register("MaxSize", typeof(double),
            typeof(LyncListCallBox), new PropertyMetadata(200.0));

        private const double ClosedSize = 24;

        static LyncListCallBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LyncListCallBox), new FrameworkPropertyMetadata(typeof(LyncListCallBox)));
        }

        public LyncListCallBox()
        {
            Width = ClosedSize;
        }

        public event EventHandler<OnSizeChangedEventArgs> OnSizeChanged;

        public bool IsOpened
        {
            get { return (bool)GetValue(IsOpenedProperty); }
            set { SetValue(IsOpenedProperty, value); }
        }

        public double MaxSize
        {
            get { return (double)GetValue(MaxSizeProperty); }
            set { SetValue(MaxSizeProperty, value); }
        }

        private void onIsOpenedChanged()
        {
            Width = IsOpened ? MaxSize : ClosedSize;
            OnSizeChanged?.Invoke(this, new OnSizeChangedEventArgs { IsOpened = IsOpened, MaxSize = MaxSize });
        }
    }
}
