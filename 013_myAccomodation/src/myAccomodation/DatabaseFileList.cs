/*
 * Holds four independent string properties, two names and two files, without behaviour.
 */
namespace myAccomodation
{
    public class DatabaseFileList
    {
        public string DataName { get; set; }
        public string LogName { get; set; }
        public string DataFile { get; set; }
        public string LogFile { get; set; }
    }
}
