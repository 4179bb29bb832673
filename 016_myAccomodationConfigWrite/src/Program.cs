/*
 * Rewrites the database connection string in another program's configuration file, using settings
 * read from an XML file. Main works out the program folder, loads the settings through XmlSetting
 * and builds a SQL Server connection string from them. It then passes that string to
 * ChangeConnectionString, which edits the matching connectionStrings entry of the .exe.config in
 * that folder and saves it. The process exit code is 1 when the file was written and 0 otherwise.
 */
using System;

using System.Xml;

namespace myAccomodationConfigWrite
{
    class Program
    {
        static int Main(string[] args)
        {
            string sDir = "";
            // The first argument is the program folder (BasicSettings passes it as the only one).
            if (args.Length > 0)
            {
                sDir = args[0];
            }
            else
            {
                
                // Without an argument, the folder is taken from this executable's own path with
                // the program name swapped, then shortened by a fixed 18 characters at the end.
                string Pfad = System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("myAccomodationConfigWrite", "myAccomodation");
                sDir = Pfad.Substring(0, Pfad.Length - 18);
            }
            string sFile = "myaccomodation.xml";
            XmlSetting myXMLSetting = new XmlSetting(sDir, sFile);
            String cs = "";
            // Windows logon gives integrated security; otherwise user ID and password from the
            // settings go into the string. When no settings file existed, usewinlogon is false and
            // the text fields are null, which String.Format writes as empty values.
            if (myXMLSetting.einst.usewinlogon)
            {
                cs = String.Format("Data Source={0};Initial Catalog={1};Integrated Security=True",
                    myXMLSetting.einst.dbserver, myXMLSetting.einst.dbname);
            }
            else
            {
                cs = String.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}",
                    myXMLSetting.einst.dbserver, myXMLSetting.einst.dbname, myXMLSetting.einst.dbuser, myXMLSetting.einst.dbpassword);
            }
            // The entry name, provider and program name are fixed here, and the boolean result
            // maps to exit code 1 on success and 0 on failure.
            return ChangeConnectionString("myAccomodation.Properties.Settings.myaccomodationConnectionString", cs, "System.Data.SqlClient", "myAccomodation", sDir) == true ? 1 : 0;
        }
        static public bool ChangeConnectionString(string Name, String value, string providerName, string AppName, String sAppPath)
        {
            bool Successputed = false;
            try
            {
            
                string configfile = "";
                // A backslash is added only when the folder lacks one, so both forms of the path
                // give the same config file name.
                if (sAppPath.EndsWith("\\"))
                {
                    configfile = sAppPath + AppName.Trim() + ".exe.config";
                }
                else
                {
                    configfile = sAppPath + "\\" + AppName.Trim() + ".exe.config";
                }

                XmlTextReader reader =
                    new XmlTextReader(configfile);
                // With no resolver, external resources referenced by the file are not fetched
                // while loading.
                reader.XmlResolver = null;
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);
                // Closing the reader releases the file before doc.Save writes to the same path.
                reader.Close();
                String xmlPath = "connectionStrings" + "/" + "add";
                XmlNode xmlNode = null;
                // Only add elements directly under a connectionStrings child of the root are
                // searched. The loop stops at the first one whose name equals Name exactly, and it
                // resets xmlNode to null after each miss.
                XmlNodeList xmlNodeList = doc.DocumentElement.SelectNodes(xmlPath);
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    xmlNode = xmlNodeList[i];
                    if (xmlNode.Attributes["name"].Value.Equals(Name))
                    {
                        break;
                    }
                    // end if..
                    xmlNode = null;
                }
                // end for..
                xmlNode.Attributes["connectionString"].Value = value;
                xmlNode.Attributes["providerName"].Value = providerName;
                // This point is reached only when the matching entry already had both attributes.
                // A missing entry or attribute, an unreadable file or a failed save ends in the
                // catch, and the method returns false.
                doc.Save(configfile);
                Successputed = true;
            }
            catch (Exception)
            {
                Successputed = false;
            }
            return Successputed;
        }
    }
}
