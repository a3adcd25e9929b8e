/*
 * Wraps a WPF DoubleAnimation so that its completion event carries a caller-supplied state object;
 * CNotificationWindow passes the toaster being faded and gets it back in Completed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace DradeNix
{
    internal class MyDoubleAnimation
    {
        public event EventHandler<MyDoubleAnimationEventArgs> Completed;
        DoubleAnimation _doubleAnimation;

        object _userState;

        public MyDoubleAnimation(double fromValue, double toValue, TimeSpan duration, object userState = null)
        {
            _doubleAnimation = new DoubleAnimation(fromValue, toValue, duration);
            _doubleAnimation.Completed += new EventHandler(da_Completed);

            _userState = userState;
        }

        void da_Completed(object sender, EventArgs e)
        {
            MyDoubleAnimationEventArgs args = new MyDoubleAnimationEventArgs();
            args.UserState = _userState;

            if (Completed != null)
            {
                Completed(sender, args);
            }
        }

        /// <summary>
        /// Applies the animation to the given property of the control, replacing any animation
        /// already running on that property.
        /// </summary>
        public void Start(UserControl control, DependencyProperty property)
        {
            control.BeginAnimation(property, _doubleAnimation);
        }
    }
}
