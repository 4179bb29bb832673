/*
 * Event arguments with four public fields: an id, a mode, an integer value and an object value.
 */
using System;

namespace myAccomodation
{
    public class MyEventArgs : EventArgs
    {
        public int eventid;
        public int mode;
        public int value;
        public object oValue;
    }
}
