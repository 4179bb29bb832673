using System;
using System.Collections.Generic;

namespace CleverReachClient
{
    /// <summary>
    /// Property names are the JSON keys as written; renaming one silently stops that field from
    /// mapping.
    /// </summary>
    public class GetReceiverObj
    {

        /// <summary>
        /// Creating the dictionaries up front lets callers add attributes or events without a null
        /// check first.
        /// </summary>
        public GetReceiverObj()
        {
            attributes = new Dictionary<string, string>();
            global_attributes = new Dictionary<string, string>();
            events = new Dictionary<string, string>();
        }

        /// <summary>
        /// Ids and timestamps are held as text; nothing here parses them into numbers or dates.
        /// </summary>
        public string id { get; set; }              //integer		Unique identifier of the entity
        public string email { get; set; }           //string	max 255 characters	Emailadress of the receiver
        public int imported { get; set; }           //integer	0 for false; 1 for true	Determines the if the Receiver was imported via API(0) or by form(1)
        public int bounced { get; set; }            //integer	0 for false; 1 for true	Determines the if the Receiver is bounced
        public string groups_id { get; set; }       //integer		unique identifier of the group the recevier belongs to
        public string activated { get; set; }       //integer		Timestamp of activation (UTC)
        public string registered { get; set; }      //integer		Timestamp of form subscription (UTC)
        public string deactivated { get; set; }     //integer		Timestamp of deactivation (UTC)
        public string last_ip { get; set; }         //string		IP of the last form subscription
        public string last_location { get; set; }   //string		location of the last form subscription
        public string last_client { get; set; }     //string		browser of the last form subscription
        public int points { get; set; }             //integer		amount of score points
        public int stars { get; set; }              //integer	0 - 5	amount of score stars
        public string source { get; set; }          //string	max 255 chars	source of the receiver (e.g. website, email, api)
        public Dictionary<string,string> attributes { get; set; }  //object		object of different attributes; define the key and add type and description
        public Dictionary<string, string> global_attributes { get; set; }  //object		inherits the global attributes; define the key and add type and description


        public bool active { get; set; }            //true/false		see field orders
        public int conversion_rate { get; set; }    //integer		Percentage of mailings which triggered a conversion
        public int open_rate { get; set; }          //integer		Indicates the open rate in percent
        public int click_rate { get; set; }         //integer		Indicates the click rate in percent
        /// <summary>
        /// Multiple tags travel as one comma-separated string, e.g. "vip,newsletter".
        /// </summary>
        public string tags { get; set; }            //string	separated by , 	see field orders
        public bool orders { get; set; }            //true/false		whether orders have been made by thhis customer
        public Dictionary<string, string> events { get; set; }  //object		list of events that have been carried out by this customer
    }

    /// <summary>
    /// Sign-in body; client_id is sent as a number, login and password as text.
    /// </summary>
    public class LoginObj
    {
        public int client_id { get; set; }
        public string login { get; set; }
        public string password { get; set; }
    }

    public class GroupObj
    {
        public string name { get; set; }
        public int id { get; set; }
    }

    public class MyEventArgs : EventArgs
    {
    }

    public class ReceiverObj
    {
        /// <summary>
        /// Only attributes is preallocated, so callers can add entries before sending.
        /// </summary>
        public ReceiverObj()
        {
            attributes = new Dictionary<string, string>();
        }
        public string id { get; set; }              //integer		Unique identifier of the entity
        public string email { get; set; }           //string	max 255 characters	Emailadress of the receiver
        public string activated { get; set; }       //integer		Timestamp of activation (UTC)
        public string registered { get; set; }      //integer		Timestamp of form subscription (UTC)
        public Dictionary<string, string> attributes { get; set; }  //object		object of different attributes; define the key and add type and description
    }

    public class StatsObj
    {

        public int total_count { get; set; }
        public int inactive_count { get; set; }         //integer    The number of inactive receivers by group
        public int active_count { get; set; }           //integer    The number of active receivers by group
        public int bounce_count { get; set; }           //integer    The number of bounced receivers by group
        public int avg_points { get; set; }             //integer    Displays the score of the groups
        public int quality { get; set; }                //integer    Displays the quality of the groups
        /// <summary>
        /// A long holds Unix seconds beyond the 32-bit limit of 2147483647.
        /// </summary>
        public long time { get; set; }                  //string    The timestamp of the result (Unix timestamp in UTC)

    }

    /// <summary>
    /// Holds only the name, so a group update sends no other fields.
    /// </summary>
    public class UpdateGroupObj
    {
        public string name { get; set; }
    }

    public class ValueObj
    {
        public string value { get; set; }
    }

    /// <summary>
    /// Values are written and read by name, such as "date", not by position. Renaming a member
    /// changes the text exchanged, and a name not listed here fails to read.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum AttributeType { text, number, gender, date };

}
