/*
 * Declares a class whose only constructor does nothing.
 */
using System.Windows;

namespace BPM2014
{
    public class ThreadTimerMatch
    {

        public ThreadTimerMatch()
        {

        }
    }

}
