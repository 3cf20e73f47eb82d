// Stand-in for the Transitions animation library (not served by any registry): moves a property
// of a control to its target value over the given time.
using System;
using System.Windows.Forms;

namespace Transitions
{
    public interface ITransitionType
    {
        /// <summary>
        /// How far (0 to 1) the move is after the given share (0 to 1) of its time.
        /// </summary>
        double Progress(double elapsed);

        int Milliseconds { get; }
    }

    public class TransitionType_Deceleration : ITransitionType
    {
        public TransitionType_Deceleration(int milliseconds)
        {
            Milliseconds = milliseconds;
        }

        public int Milliseconds { get; private set; }

        public double Progress(double elapsed)
        {
            return 1 - (1 - elapsed) * (1 - elapsed);
        }
    }

    public static class Transition
    {
        /// <summary>
        /// Moves an int property of the target (such as a control's Left) to destination.
        /// </summary>
        public static void run(object target, string property, object destination, ITransitionType transitionType)
        {
            var info = target.GetType().GetProperty(property);
            var start = (int)info.GetValue(target, null);
            var end = (int)destination;
            var begun = DateTime.Now;
            var timer = new Timer { Interval = 15 };
            timer.Tick += (s, e) =>
            {
                var elapsed = Math.Min(1, (DateTime.Now - begun).TotalMilliseconds / transitionType.Milliseconds);
                info.SetValue(target, start + (int)Math.Round((end - start) * transitionType.Progress(elapsed)), null);
                if (elapsed >= 1)
                {
                    timer.Stop();
                    timer.Dispose();
                }
            };
            timer.Start();
        }
    }
}
