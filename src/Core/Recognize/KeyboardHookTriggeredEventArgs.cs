/*
 * Event data that carries one integer ID, set only in the constructor and read-only afterwards.
 */
using System;


namespace ObvaNex.Core.Recognize
{

    public class KeyboardHookTriggeredEventArgs : EventArgs
    {
        public int ID { get; private set; }
        public KeyboardHookTriggeredEventArgs(int id)
        {
            ID = id;
        }
    }
}
