/*
 * Plain data holder for one channels row: the channelid key, the bezeichnung text, and standard,
 * which ChannelsBean treats as 1 for the default channel.
 */
using System;

namespace myAccomodation
{
    public class ChannelsStruct
    {
        private int      channelid;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string  bezeichnung = "";
        private Int32   standard;

        public ChannelsStruct() {  }


        public int ChannelId
        {
            get { return channelid; }
            set { channelid = value; }
        }

        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }

        public Int32 Standard
        {
            get { return standard; }
            set { standard = value; }
        }

    }
}
