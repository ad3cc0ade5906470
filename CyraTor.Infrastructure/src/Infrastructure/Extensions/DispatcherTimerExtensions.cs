namespace CyraTor.Infrastructure.Extensions
{
    using System.Threading.Tasks;
    using System.Windows.Threading;

    /// <summary>
    /// The dispatcher timer extensions.
    /// </summary>
    public static class DispatcherTimerExtensions
    {
        #region Public Methods and Operators

        /// <summary>
        /// The reset.
        /// </summary>
        /// <param name="timer">
        /// The timer.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public static async Task Reset(this DispatcherTimer timer)
        {
            // If the timer is disabled, the method returns straight away. Otherwise it sets the
            // Tag flag and waits, so a tick that is already pending can see the flag.
            if (timer.IsEnabled)
            {
                // Disable timer flag
                timer.Tag = 1UL;

                // Await tick timout
                await TaskExt.Delay(timer.Interval.Seconds);
            }
        }

        #endregion
    }
}
